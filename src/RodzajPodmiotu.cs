namespace Ewid.Gml.Extractor
{
    /// <summary>
    /// Kind of holder a share points to; Empty is the default of GetUdzialWeWlasnosci.
    /// </summary>
    public enum RodzajPodmiotu
    {
        Empty,
        OsobaFizyczna,
        Instytucja,
        Malzenstwo,
        PodmiotGrupowy,
        WspolnotaGruntowa
    }
}
