/*
 * Lists the material kinds a construction pane layer can have, numbered from zero.
 */
namespace RoadBed.Controls
{
    public enum ConstructionPaneLayerMaterial
    {
        Asphalt = 0,
        Geosynthetic,
        Stone,
        Sand,
        Ground
    }
}
