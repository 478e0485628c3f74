/*
 * A plain data holder for one construction layer: its number, name, material, an optional height,
 * and text for Cryteria, Normative, value, reference and price. Each field is exposed through a
 * get/set property with no checks.
 */
namespace RoadBed.Controls
{
    public class ConstructionPaneLayer
    {
        private int number;
        private string name;
        private ConstructionPaneLayerMaterial material;
        /// <summary>
        /// Nullable, so a layer can have no height, which stays distinct from a height of zero.
        /// </summary>
        private double? height;
        private string cryteria;
        private string normative;
        private string value;
        private string reference;
        private string price;

        public int Number
        {
            get { return number; }
            set { number = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public ConstructionPaneLayerMaterial Material
        {
            get { return material; }
            set { material = value; }
        }

        public double? Height
        {
            get { return height; }
            set { height = value; }
        }

        public string Cryteria
        {
            get { return cryteria; }
            set { cryteria = value; }
        }

        public string Normative
        {
            get { return normative; }
            set { normative = value; }
        }

        public string Value
        {
            // The setter's implicit value parameter hides the field of the same name, so the field
            // needs this.value.
            get { return this.value; }
            set { this.value = value; }
        }

        public string Reference
        {
            get { return reference; }
            set { reference = value; }        
        }

        public string Price 
        {
            get { return price; }
            set { price = value; }
        }

        /// <summary>
        /// Every field keeps its default: Number is 0, and Height and the string fields are null.
        /// </summary>
        public ConstructionPaneLayer()
        {
        }
    }
}
