/*
 * Declares the export file extensions and the available geographies. The trailing count members
 * equal the number of entries before them, NULL included: 12 extensions and 17 geographies.
 */
namespace MapInXL.vo
{
    public enum TypeExtension
    {
        NULL, PNG, JPG, GIF, PDF, EMF, SWF, EPS, HTML, TXT, CD, VXF, EXTENSIONS_COUNT
    };

    public enum TypeGeogr
    {
        NULL, CUSTOM, WORLD_BY_CONTINENTS, WORLD_BY_COUNTRIES,
        USA_BY_STATES, USA_BY_STATES_DETAILED_EAST,
        USA_WEST_BY_STATES, USA_MIDWEST_BY_STATES, USA_NORTHEAST_BY_STATES, USA_SOUTH_BY_STATES,
        USA_BY_COUNTIES, USA_WEST_BY_COUNTIES, USA_MIDWEST_BY_COUNTIES, USA_NORTHEAST_BY_COUNTIES, USA_SOUTH_BY_COUNTIES,
        USA_BY_ZIP3, USA_BY_ZIP5,
        /// <summary>
        /// Counts NULL as well as the 16 named geographies before it.
        /// </summary>
        MAPS_COUNT
    };
}
