namespace Rome.Map.MapModel
{
    /// <summary>
    /// The names of the land centers (Center.name), from Resources/LandNameList.txt.
    /// </summary>
    public class LandNameList : NameList<LandNameList>
    {
    }
}
