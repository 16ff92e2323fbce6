/// <summary>
/// The main data of a technology item (ITechology.TecMainStruct).
/// </summary>
public class TechnologyMainStruct
{
}
