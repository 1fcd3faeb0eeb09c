using MapInXL.components;

namespace MapInXL.vo
{
    /// <summary>
    /// What a map keeps beside its diagram's parameters: the frame it stands in on the sheet.
    /// Saved with the map.
    /// </summary>
    public class GlobalParam
    {
        public MapSizer mapSizer = new MapSizer();
    }
}
