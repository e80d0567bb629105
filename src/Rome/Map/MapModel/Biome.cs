namespace Rome.Map.MapModel
{
    /// <summary>
    /// A center's terrain. The numbers follow the order the code names them; a tile byte is the
    /// biome plus one, and Ocean and Lake are the two water slots.
    /// </summary>
    public enum Biome
    {
        Ocean,
        Mountain,
        Forest,
        Hills,
        Flatland,
        Grasslands,
        Desert,
        Lake
    }
}
