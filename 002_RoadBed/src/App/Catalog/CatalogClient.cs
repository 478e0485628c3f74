/*
 * Reads category lists and single products from a catalog web service as JSON and turns a product
 * into a geosynthetics material. One WebClient, created in the constructor and released by
 * Dispose, serves every request, and each request URL joins the base address with a path.
 * ReadCategories fills two name/id lists from the "properties" and "types" arrays of a category
 * response. LoadMaterial first creates an empty material for the catalog type and then fills its
 * name and options from the product response. Any token that breaks the expected layout raises
 * FormatException.
 */
using System;
using System.Collections.Generic;
using System.Net;
using App.Json;
using RoadBed.Calculations.Materials;
using RoadBed.Tools.Json;

namespace App.Catalog
{
    internal class CatalogClient : IDisposable
    {
        /// <summary>
        /// Catalog type id that createProductByType and parseGeosyntheticsOptions both switch on;
        /// it is the only type for which LoadMaterial builds and returns a material.
        /// </summary>
        public const int                GeosyntheticsTypeId = 3;

        /// <summary>
        /// Values of a product option's "option_id" that applyGeosyntheticsOptions recognises; each
        /// option id has its own range of "option_value_id" values, listed in the regions below.
        /// </summary>
        private const int               kOptionGeosyntheticType = 1;
        #region Geosynthetics type
        private const int               kGeosyntheticTypeNonWovenPolymers = 1;
        private const int               kGeosyntheticTypeWovenPolymers = 2;
        private const int               kGeosyntheticTypeGeogrids = 3;
        #endregion
        private const int               kOptionGeosyntheticApplications = 2;
        #region Geosynthetics applications
        private const int               kGeosyntheticApplicationTemporary = 4;
        private const int               kGeosyntheticApplicationPermanent = 5;
        #endregion
        /// <summary>
        /// Recognised option ids whose values are accepted but change nothing on the material.
        /// </summary>
        private const int               kOptionKdGeosynthetics = 3;
        private const int               kOptionGeosyntheticStrength = 4;

        /// <summary>
        /// Format arguments are the base address and the category type: with base "base" and type 3
        /// the request is "base/categories/3".
        /// </summary>
        private const string            kRequestCategories = @"{0}/categories/{1}";
        /// <summary>
        /// Format arguments are the base address and the product id, so a product is fetched by id
        /// alone and not by type.
        /// </summary>
        private const string            KRequestProducts = @"{0}/products/{1}";
        private WebClient               mConnection;
        private string                  mUrl;
        #region Constructor
        public CatalogClient(string url)
        {
            mConnection = null;
            mConnection = new WebClient();
            mUrl = url;
        }
        #endregion
        #region Methods
        #region Category part
        /// <summary>
        /// Expects an array of objects, each holding a "name" string and an "id" integer. The pair
        /// is added once the object has been read, if both were in it; other properties are read
        /// past. A non-object array item is skipped by its first token only.
        /// </summary>
        private void makeListOfCategories(JsonReader2 json, List<KeyValuePair<string, int>> values)
        {
            object jsonVar;
            JsonToken jsonToken = json.ReadToken(out jsonVar);
            if (jsonToken != JsonToken.ArrayBegin) { throw new FormatException(); }

            // Entries are appended to the caller's list, so a response that names the same array
            // twice adds both arrays to one list.
            while ((jsonToken = json.ReadToken(out jsonVar)) != JsonToken.ArrayEnd)
            {
                if (jsonToken != JsonToken.ObjectBegin) { continue; }
                string name = null;
                int? number = null;
                string propertyName;
                while (json.TryReadName(out propertyName))
                {
                    jsonToken = json.ReadToken(out jsonVar);
                    if (propertyName.Equals("name"))
                    {
                        if (jsonToken != JsonToken.String) { throw new FormatException(); }
                        name = (string)jsonVar;
                    }else if (propertyName.Equals("id"))
                    {
                        if (jsonToken != JsonToken.Integer) { throw new FormatException(); }
                        number = (int)jsonVar;
                    }
                }
                if (name != null && number != null)
                {
                    values.Add(new KeyValuePair<string, int>(name, number.Value));
                }
                // After TryReadName returns false the object's end token is still expected in the
                // stream, so it is read and checked here.
                if (json.ReadToken(out jsonVar) != JsonToken.ObjectEnd) { throw new FormatException(); }
            }
        }
        /// <summary>
        /// Both lists are created before the request, so a response without a "properties" or
        /// "types" key leaves that list empty rather than null.
        /// </summary>
        public void ReadCategories(int type, out List<KeyValuePair<string, int>> properties, out List<KeyValuePair<string, int>> types)
        {
            properties = new List<KeyValuePair<string, int>>();
            types = new List<KeyValuePair<string, int>>();
            using (System.IO.Stream stream = mConnection.OpenRead(string.Format(kRequestCategories, mUrl, type)))
            {
                JsonReader2 json = new JsonReader2(stream);
                object jsonVar;
                if (json.ReadToken(out jsonVar) != JsonToken.ObjectBegin) { throw new FormatException(); }
                string propertyName;
                while (json.TryReadName(out propertyName))
                {
                    switch (propertyName)
                    {
                        case "properties":
                            makeListOfCategories(json, properties);
                            break;
                        case "types":
                            makeListOfCategories(json, types);
                            break;
                        default:
                            // Unknown top-level keys are skipped whole through ReadValue, which
                            // lets the response carry extra fields.
                            if (json.ReadValue() == JsonToken.Error) { throw new FormatException(); }
                            break;
                    }
                }
            }
        }
        #endregion
        #region Product part
        /// <summary>
        /// Called once per option object of a geosynthetics product. Whenever at least one option
        /// object is read, the five Kd factors are set to these fixed values before the option id
        /// is checked. An option_id that is not an int makes the cast throw, and an option_id
        /// outside 1 to 4 is ignored. For a type or application option, "option_value_id" must be
        /// present, or the dictionary lookup throws. Its value must also match a known value id, or
        /// FormatException is raised.
        /// </summary>
        private void applyGeosyntheticsOptions(RoadBedGeosynthetics material_type, Dictionary<string, object> props)
        {
            material_type.LargeSandKd = 4.5;
            material_type.AverageSandKd = 4.0;
            material_type.MinorSandKd = 3.0;
            material_type.OtherKd = 1.5;
            material_type.SimpleKd = 1.0;
            object jsonVar;
            if (props.TryGetValue("option_id", out jsonVar))
            {
                switch ((int)jsonVar)
                {
                    case kOptionGeosyntheticType:
                        switch ((int)props["option_value_id"])
                        {
                            case kGeosyntheticTypeNonWovenPolymers:
                                material_type.GeosyntheticType = GeosyntheticType.NonWovenPolymers;
                                break;
                            case kGeosyntheticTypeWovenPolymers:
                                material_type.GeosyntheticType = GeosyntheticType.WovenPolymers;
                                break;
                            case kGeosyntheticTypeGeogrids:
                                material_type.GeosyntheticType = GeosyntheticType.Geogrids;
                                break;
                            default:
                                throw new FormatException();
                        }
                        break;
                    case kOptionGeosyntheticApplications:
                        switch ((int)props["option_value_id"])
                        {
                            // Value 4 sets Options to Reinforcement; value 5 is accepted and
                            // leaves Options as it was.
                            case kGeosyntheticApplicationTemporary:
                                material_type.Options = RoadBedGeosynthetics.Option.Reinforcement;
                                break;
                            case kGeosyntheticApplicationPermanent:
                                break;
                            default:
                                throw new FormatException();
                        }
                        break;
                    case kOptionKdGeosynthetics:
                        break;
                    case kOptionGeosyntheticStrength:
                        break;
                }
            }
        }
        /// <summary>
        /// Each object in the array is collected into a name-to-value dictionary of single tokens
        /// and then applied to the material. Dictionary.Add throws on a repeated option name inside
        /// one object. Only GeosyntheticsTypeId has an apply step, so options of any other type are
        /// read and dropped.
        /// </summary>
        private void parseGeosyntheticsOptions(JsonReader2 json, int type, Material material)
        {
            object jsonVar;
            JsonToken jsonToken = json.ReadToken(out jsonVar);
            if (jsonToken != JsonToken.ArrayBegin) { throw new FormatException(); }
            while ((jsonToken = json.ReadToken(out jsonVar)) != JsonToken.ArrayEnd)
            {
                if (jsonToken != JsonToken.ObjectBegin) { continue; }
                Dictionary<string, object> props = new Dictionary<string, object>();
                string option;
                while (json.TryReadName(out option))
                {
                    jsonToken = json.ReadToken(out jsonVar);
                    props.Add(option, jsonVar);
                }
                if (json.ReadToken(out jsonVar) != JsonToken.ObjectEnd) { throw new FormatException(); }
                switch (type)
                {
                    case GeosyntheticsTypeId:
                        applyGeosyntheticsOptions((RoadBedGeosynthetics)material, props);
                        break;
                }
            }
        }
        /// <summary>
        /// Returns a new geosynthetics material with a fresh GUID as its id for type 3, and null
        /// for every other type.
        /// </summary>
        private Material createProductByType(int type)
        {
            switch (type)
            {
                case GeosyntheticsTypeId:
                        return new RoadBedGeosynthetics(Guid.NewGuid().ToString());
                default:
                        return null;
            }
        }
        /// <summary>
        /// A null material from createProductByType returns at once, before any request is made.
        /// The name and options are read in whatever order the response gives them. A response
        /// without "name" still returns the material, with its name left as created.
        /// </summary>
        public Material LoadMaterial(int type, int id)
        {
            Material material = createProductByType(type);
            if (material == null) { return null; }
            using (System.IO.Stream stream = mConnection.OpenRead(string.Format(KRequestProducts, mUrl, id)))
            {
                JsonReader2 json = new JsonReader2(stream);
                object jsonVar;
                if (json.ReadToken(out jsonVar) != JsonToken.ObjectBegin) { throw new FormatException(); }
                string propertyName;
                while (json.TryReadName(out propertyName))
                {
                    if (propertyName.Equals("name"))
                    {
                        if (json.ReadToken(out jsonVar) != JsonToken.String)
                        { throw new FormatException(); }
                        material.Name = (string)jsonVar;
                    }
                    else if (propertyName.Equals("product_options"))
                    {
                        // The type given by the caller, not anything in the response, decides how
                        // the options are applied.
                        parseGeosyntheticsOptions(json, type, material);
                    }else
                    {
                        if (json.ReadValue() == JsonToken.Error) { throw new FormatException(); }
                    }
                }
                return material;
            }
        }
        #endregion
        /// <summary>
        /// Releases the shared WebClient, so no request should be made after this call.
        /// </summary>
        public void Dispose()
        {
            mConnection.Dispose();
        }
        #endregion
    }
}
