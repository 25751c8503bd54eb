namespace Ewid.Gml.Extractor
{
    /// <summary>
    /// Implemented by DzialkaExtractor; no caller goes through it, so it declares nothing.
    /// </summary>
    public interface IExtractor
    {
    }
}
