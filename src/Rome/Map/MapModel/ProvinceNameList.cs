namespace Rome.Map.MapModel
{
    /// <summary>
    /// The names of the provinces (Province.name), from Resources/ProvinceNameList.txt.
    /// </summary>
    public class ProvinceNameList : NameList<ProvinceNameList>
    {
    }
}
