namespace Spec.Importers.Tekla
{
    /// <summary>
    /// Converts the lines of a Tekla Structures report into spec items.
    /// </summary>
    public interface ITeklaImporter
    {
        TeklaResponse Convert(string[] lines);
    }
}
