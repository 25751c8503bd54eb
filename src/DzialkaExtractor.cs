/*
 * Loads an EGiB GML file into a smaller in-memory document and answers table-shaped queries over
 * it. InitializeXml streams the file and reports progress through the callback. For each known
 * feature type it keeps a fixed set of child elements, and it gathers every kept feature under one
 * Root element. GetMainList runs that load, so it must come first: every other public method
 * queries the resulting static document and namespace manager. Parcels, buildings, land-use
 * classes and owners are then found by XPath, and owners and addresses are reached by following
 * xlink:href values to the element whose gml:id matches. Each query returns rows of strings in a
 * fixed column order.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ewid.Gml.Extractor
{
    public class DzialkaExtractor : IExtractor
    {
        /// <summary>
        /// Compared case-insensitively with the version cut from the root's xsi:schemaLocation,
        /// between "EGIB_" and ".XSD". Any other value stops the load.
        /// </summary>
        const string XsdSchemaVersion = "1.8";

        /// <summary>
        /// Receives percentages during loading. InitializeXml and GetMainList call it directly, so
        /// loading needs an instance built with this callback.
        /// </summary>
        readonly Action<int> progressBarUpdater;

        /// <summary>
        /// Static, so every instance shares the namespace bindings and the last loaded document,
        /// and a new load replaces them for all instances.
        /// </summary>
        static XmlNamespaceManager nsManager;
        static XmlDocument xmlDoc;

        /// <summary>
        /// Both properties expose the shared static state, so callers see the most recent load made
        /// by any instance.
        /// </summary>
        public XmlDocument XmlDoc { get => xmlDoc; }
        public XmlNamespaceManager NsManager { get => nsManager; }

        public DzialkaExtractor()
        {
        }

        public DzialkaExtractor(Action<int> progressBarUpdater)
        {
            this.progressBarUpdater = progressBarUpdater;
        }

        /// <summary>
        /// Rebuilds the shared document from filePath. Each element of a known feature type is read
        /// whole, then a new element of the same name receives its gml:id and the listed children,
        /// and all such copies end up under Root. For 1000 lines, actualCount starts at 50 and
        /// count becomes 1100. Each loop pass adds 1 to actualCount and reports actualCount/count.
        /// Reporting stops once actualCount reaches 990, so the bar rests near 90 percent until
        /// GetMainList reports 100.
        /// </summary>
        private void InitializeXml(string filePath)
        {
            // Reads the whole file once just to count lines; the count only feeds the progress
            // estimate.
            int count = File.ReadLines(filePath).Count();
            double actualCount = count * 0.05;
            int progressBarValue = 5;
            count += (int)(actualCount) * 2;

            xmlDoc = new XmlDocument();

            if (xmlDoc.HasChildNodes)
            {
                xmlDoc.DocumentElement.RemoveAll();
            }

            // Every XPath query in this class relies on the egb, gml and xlink prefixes bound
            // here. These only have to match the namespace URIs in the file, not the prefixes the
            // file uses.
            nsManager = new XmlNamespaceManager(xmlDoc.NameTable);

            nsManager.AddNamespace("gml", "http://www.opengis.net/gml/3.2");
            nsManager.AddNamespace("xlink", "http://www.w3.org/1999/xlink");
            nsManager.AddNamespace("egb", "ewidencjaGruntowIBudynkow:1.0");
            nsManager.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");

            XmlReaderSettings settings = new XmlReaderSettings
            {
                IgnoreWhitespace = true,
                IgnoreComments = true
            };

            // Built detached and appended only after the whole file has been read, so an early
            // return leaves the document without any root element.
            XmlNode rootNode = xmlDoc.CreateElement("Root");

            progressBarUpdater.Invoke(progressBarValue);

            using (XmlReader reader = XmlReader.Create(filePath, settings))
            {
                // Set after ReadNode, which already leaves the reader on the following node.
                bool nodeRead = false;

                while (nodeRead || reader.Read())
                {
                    nodeRead = false;

                    // The root is left to the schema check below, also in a file without an XML
                    // declaration, where the first Read lands on it.
                    if (reader.NodeType == XmlNodeType.Element && reader.LocalName != "FeatureCollection")
                    {
                        // Egb-prefixed names of the children to keep for the current feature type.
                        // The two residence address types share one list.
                        var childPaths = new List<string>();
                        bool isKnownElement = true;

                        switch (reader.LocalName)
                        {
                            case "EGB_DzialkaEwidencyjna":
                                childPaths.AddRange(new[] { "egb:idDzialki", "egb:JRG2", "egb:numerKW", "egb:poleEwidencyjne", "egb:klasouzytek" });
                                break;

                            case "EGB_Budynek":
                                childPaths.AddRange(new[] { "egb:idBudynku", "egb:rodzajWgKST", "egb:liczbaKondygnacjiNadziemnych", "egb:liczbaKondygnacjiPodziemnych",
                                                            "egb:powZabudowy", "egb:dokumentWlasnosci", "egb:numerKW", "egb:dzialkaZabudowana",
                                                            "egb:adresBudynku", "egb:JRBdlaBudynku" });
                                break;

                            case "EGB_ObrebEwidencyjny":
                                childPaths.AddRange(new[] { "egb:idObrebu", "egb:nazwaWlasna" });
                                break;

                            case "EGB_UdzialWeWlasnosci":
                                childPaths.AddRange(new[] { "egb:JRG", "egb:rodzajPrawa", "egb:osobaFizyczna", "egb:malzenstwo", "egb:instytucja1",
                                                            "egb:wspolnotaGruntowa", "egb:podmiotGrupowy", "egb:licznikUlamkaOkreslajacegoWartoscUdzialu",
                                                            "egb:mianownikUlamkaOkreslajacegoWartoscUdzialu", "egb:dataNabycia" });
                                break;

                            case "EGB_UdzialWeWladaniu":
                                childPaths.AddRange(new[] { "egb:JRG", "egb:rodzajWladania", "egb:osobaFizyczna", "egb:malzenstwo", "egb:instytucja1",
                                                            "egb:wspolnotaGruntowa", "egb:podmiotGrupowy", "egb:licznikUlamkaOkreslajacegoWartoscUdzialu",
                                                            "egb:mianownikUlamkaOkreslajacegoWartoscUdzialu" });
                                break;

                            case "EGB_OsobaFizyczna":
                                childPaths.AddRange(new[] { "egb:adresOsobyFizycznej", "egb:adresKorespondencyjnyOF", "egb:adresPodmiotu", "egb:nazwaPelna",
                                                            "egb:pierwszyCzlonNazwiska", "egb:pierwszeImie", "egb:drugieImie", "egb:imieOjca", "egb:imieMatki" });
                                break;

                            case "EGB_JednostkaRejestrowaBudynkow":
                                childPaths.AddRange(new[] { "egb:grupaRejestrowa" });
                                break;

                            case "EGB_Instytucja":
                                childPaths.AddRange(new[] { "egb:nazwaPelna", "egb:adresInstytucji", "egb:adresKorespondencyjnyI" });
                                break;

                            case "EGB_Malzenstwo":
                                childPaths.AddRange(new[] { "egb:osobaFizyczna2", "egb:osobaFizyczna3" });
                                break;

                            case "EGB_PodmiotGrupowy":
                                childPaths.AddRange(new[] { "egb:nazwaPelna", "egb:adresPodmiotuGrupowego", "egb:adresKorespondencyjnyPG" });
                                break;

                            case "EGB_WspolnotaGruntowa":
                                childPaths.AddRange(new[] { "egb:nazwa" });
                                break;

                            case "EGB_AdresZameldowania":
                            case "EGB_AdresStalegoPobytu":
                                childPaths.AddRange(new[] { "egb:kodPocztowy", "egb:miejscowosc", "egb:ulica", "egb:numerPorzadkowy", "egb:numerLokalu" });
                                break;

                            case "EGB_AdresNieruchomosci":
                                childPaths.AddRange(new[] { "egb:nazwaMiejscowosci", "egb:nazwaUlicy", "egb:numerPorzadkowy", "egb:numerLokalu" });
                                break;

                            // Wrapper and other unlisted elements land here. The next Read
                            // descends into them, which is how features nested inside unknown
                            // elements are still reached.
                            default:
                                isKnownElement = false;
                                break;
                        }

                        if (isKnownElement)
                        {
                            // ReadNode consumes the whole element and leaves the reader on the
                            // following node, which the loop then takes without another Read.
                            XmlNode sourceNode = xmlDoc.ReadNode(reader);
                            nodeRead = true;
                            // A fresh element with the same name and namespace, so only the
                            // selected children reach the result, not the whole source subtree.
                            XmlNode targetNode = xmlDoc.CreateElement(sourceNode.Prefix, sourceNode.LocalName, sourceNode.NamespaceURI);

                            // Copies gml:id, the value that every href lookup in this class
                            // matches against. A known feature without gml:id makes GetNamedItem
                            // return null and this line throw.
                            targetNode.Attributes.Append(xmlDoc.CreateAttribute("gml", "id", "http://www.opengis.net/gml/3.2")).Value =
                                sourceNode.Attributes.GetNamedItem("gml:id").Value;

                            foreach (string childPath in childPaths)
                            {
                                // A parcel can hold several klasouzytek entries, so all of them
                                // are taken. The EGB_Klasouzytek inside each is moved up to sit
                                // directly under the copy, where GetKlasouzytekList looks for it.
                                if (childPath == "egb:klasouzytek")
                                {
                                    XmlNodeList klasouzytekNodes = sourceNode.SelectNodes("//" + childPath, nsManager);

                                    foreach (XmlNode klasouzytekNode in klasouzytekNodes)
                                    {
                                        XmlNode klasouzytek = klasouzytekNode.SelectSingleNode("./egb:EGB_Klasouzytek", nsManager);

                                        if (klasouzytek != null)
                                        {
                                            targetNode.AppendChild(klasouzytek);
                                        }
                                    }
                                }
                                else
                                {
                                    // For other names only the first match is kept, so a repeated
                                    // child yields a single copy.
                                    XmlNode childNode = sourceNode.SelectSingleNode("//" + childPath, nsManager);

                                    if (childNode != null)
                                    {
                                        // AppendChild moves the node out of sourceNode into the
                                        // copy; sourceNode is dropped after this pass.
                                        targetNode.AppendChild(childNode);
                                    }
                                }
                            }

                            // Features are kept in file order, and GetMainList and the other
                            // queries return rows in that order.
                            rootNode.AppendChild(targetNode);
                        }
                    }
                    else if (reader.IsStartElement() && reader.LocalName == "FeatureCollection")
                    {
                        // GetAttribute with a qualified name, so the file must use the xsi prefix
                        // on this attribute.
                        var xsdAttr = reader.GetAttribute("xsi:schemaLocation");
                        // For a location ending in "EGIB_1.8.XSD" this yields "1.8". A location
                        // lacking either marker yields an empty string, which fails the comparison
                        // below.
                        var xsdVersion = ExtractorUtils.GetStringBetween(xsdAttr, "EGIB_", ".XSD");

                        if (!StringComparer.OrdinalIgnoreCase.Equals(XsdSchemaVersion, xsdVersion))
                        {
                            MessageBox.Show($"Wersja schematu .xsd pliku GML: {xsdVersion}\n" +
                                $"Różni się od wersji narzędzia: {XsdSchemaVersion}\n" +
                                $"\nOperacja anulowana!",
                                "Podgląd EGiB z pliku GML",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.ServiceNotification);

                            // Returns before Root is appended, so the document stays empty and
                            // GetMainList then returns no rows.
                            return;
                        }
                    }

                    // Runs after every node the loop visits, not only after kept features.
                    if (actualCount < count * 0.9)
                    {
                        actualCount++;
                        progressBarValue = (int)((actualCount / count) * 100);
                        progressBarUpdater.Invoke(progressBarValue);
                    }
                }
            }
            xmlDoc.AppendChild(rootNode);
        }

        /// <summary>
        /// Loads filePath and returns one row per parcel: full id, the number after the last dot,
        /// the matching obreb's name, numerKW and poleEwidencyjne, each empty when absent. It must
        /// run before the other query methods, which read the document it builds.
        /// </summary>
        public List<List<string>> GetMainList(string filePath)
        {
            InitializeXml(filePath);

            var mainList = new List<List<string>>();

            // The parcels are the copies that InitializeXml placed under Root, in file order.
            XmlNodeList xmlNodes = xmlDoc.SelectNodes("//egb:EGB_DzialkaEwidencyjna", nsManager);

            foreach (XmlNode xmlNode in xmlNodes)
            {
                List<string> lst = new List<string>();

                string idDzialki = string.Empty;
                string fullNr = string.Empty;
                string obreb = string.Empty;
                string kW = string.Empty;
                string poleEwid = string.Empty;

                XmlNode idEwidDzialki = xmlNode.SelectSingleNode("./egb:idDzialki", nsManager);

                int lastDotIndex = -1;

                if (idEwidDzialki != null)
                {
                    // For an id such as "A.B.12/3", the last dot gives fullNr "12/3" and obrebId
                    // "A.B", which is matched against idObrebu below. An id without a dot leaves
                    // lastDotIndex at -1, so fullNr is the whole id and obrebId stays empty.
                    lastDotIndex = idEwidDzialki.InnerText.LastIndexOf('.');

                    idDzialki = idEwidDzialki.InnerText;
                    fullNr = idDzialki.Substring(lastDotIndex + 1);
                }

                string obrebId = string.Empty;

                if (lastDotIndex != -1)
                {
                    obrebId = idEwidDzialki.InnerText.Substring(0, lastDotIndex);
                }

                // Searches the whole document, because obreb features sit beside the parcels under
                // Root rather than inside them.
                XmlNode obrebNode = xmlDoc.SelectSingleNode($"//egb:EGB_ObrebEwidencyjny[egb:idObrebu='{obrebId}']", nsManager);
                // A detached placeholder meaning "no name found". It stays when no obreb matches,
                // and the LocalName test below tells it apart from a real node. The null test
                // covers an obreb that has no nazwaWlasna.
                XmlNode xmlNodeObreb = xmlDoc.CreateElement("emptyNode");

                if (obrebNode != null)
                {
                    xmlNodeObreb = obrebNode.SelectSingleNode("./egb:nazwaWlasna", nsManager);
                }

                if (xmlNodeObreb != null && xmlNodeObreb.LocalName != "emptyNode")
                {
                    obreb = xmlNodeObreb.InnerText;
                }

                XmlNode numerKWNode = xmlNode.SelectSingleNode("./egb:numerKW", nsManager);
                if (numerKWNode != null)
                {
                    kW = numerKWNode.InnerText;
                }

                XmlNode areaNode = xmlNode.SelectSingleNode("./egb:poleEwidencyjne", nsManager);
                if (areaNode != null)
                {
                    poleEwid = areaNode.InnerText;
                }

                lst.Add(idDzialki);
                lst.Add(fullNr);
                lst.Add(obreb);
                lst.Add(kW);
                lst.Add(poleEwid);

                mainList.Add(lst);
            }

            // Completes the bar that InitializeXml left near 90 percent.
            progressBarUpdater.Invoke(100);

            return mainList;
        }

        /// <summary>
        /// Returns the first parcel whose idDzialki equals id, or null. The id is placed between
        /// single quotes inside the XPath.
        /// </summary>
        public XmlNode GetDzialkaEwidencyjnaById(string id)
        {
            return xmlDoc.SelectSingleNode($"//egb:EGB_DzialkaEwidencyjna[egb:idDzialki='{id}']", nsManager);
        }

        /// <summary>
        /// Lists a parcel's owners and holders. The parcel's JRG2 href is matched against the JRG
        /// href of every ownership and possession share, and each share's subject becomes one row,
        /// or two rows for a marriage. Any exception is shown in a message box, and null is
        /// returned instead of a list.
        /// </summary>
        public List<List<string>> GetDetailsList(XmlNode mainNode)
        {
            try
            {
                var detailsList = new List<List<string>>();

                // A parcel without JRG2 makes SelectSingleNode return null and this line throw,
                // which ends in the message box below.
                string jrg2 = mainNode.SelectSingleNode($"./egb:JRG2/@xlink:href", nsManager).Value;

                // The union returns both share kinds in document order, so rows follow the file
                // rather than being grouped by kind.
                XmlNodeList xmlNodes = xmlDoc.SelectNodes($"//egb:EGB_UdzialWeWlasnosci[egb:JRG/@xlink:href='{jrg2}'] | " +
                                                          $"//egb:EGB_UdzialWeWladaniu[egb:JRG/@xlink:href='{jrg2}']", nsManager);

                foreach (XmlNode xmlNode in xmlNodes)
                {
                    // Only the first subject reference in document order is used. A share with
                    // none of these five children adds no row.
                    var podmiotNode = xmlNode.SelectSingleNode($"./egb:osobaFizyczna | ./egb:instytucja1 |./egb:malzenstwo | ./egb:wspolnotaGruntowa | " +
                                                           $"./egb:podmiotGrupowy", nsManager);

                    if (podmiotNode != null)
                    {
                        if (podmiotNode.LocalName == "osobaFizyczna")
                        {
                            detailsList.Add(ProcessOsobaFizyczna(xmlNode, podmiotNode));
                        }
                        else if (podmiotNode.LocalName == "instytucja1")
                        {
                            detailsList.Add(ProcessInstytucja(xmlNode, podmiotNode));
                        }
                        else if (podmiotNode.LocalName == "malzenstwo")
                        {
                            detailsList.AddRange(ProcessMalzenstwo(xmlNode, podmiotNode));
                        }
                        else if (podmiotNode.LocalName == "podmiotGrupowy")
                        {
                            detailsList.Add(ProcessPodmiotGrupowy(xmlNode, podmiotNode));
                        }
                        else if (podmiotNode.LocalName == "wspolnotaGruntowa")
                        {
                            detailsList.Add(ProcessWspolnotaGruntowa(xmlNode, podmiotNode));
                        }
                    }
                }

                return detailsList;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Nieoczekiwany błąd w trakcie wczytywania właścicieli działki: \n\n{ex.Message}",
                                "Podgląd EGiB z pliku GML",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }

            return null;
        }

        /// <summary>
        /// Returns one row per building whose dzialkaZabudowana href equals the parcel's gml:id.
        /// Each row has eight columns: short building id, an always-empty second column, KST kind,
        /// numerKW, address, storeys, ownership document and built-up area.
        /// </summary>
        public List<List<string>> GetBudynkiList(XmlNode dzialkaNode)
        {
            var detailsList = new List<List<string>>();

            // Buildings point at parcels by gml:id, so the id that InitializeXml copied onto the
            // parcel is the link value.
            string dzialkaLink = dzialkaNode.Attributes["gml:id"].Value;

            XmlNodeList xmlNodes = xmlDoc.SelectNodes($"//egb:EGB_Budynek[egb:dzialkaZabudowana/@xlink:href='{dzialkaLink}']", nsManager);

            foreach (XmlNode xmlNode in xmlNodes)
            {
                var lst = new List<string>();

                string idBudynku = string.Empty;
                string emptyColumn = string.Empty;
                string rodzajWgKST = string.Empty;
                string numerKW = string.Empty;
                string adres = string.Empty;
                string kondygnacje = string.Empty;
                string dokumentWlasnosci = string.Empty;
                string powZabudowy = string.Empty;

                var idBudynkuNode = xmlNode.SelectSingleNode($"./egb:idBudynku", nsManager);

                if (idBudynkuNode != null)
                {
                    string id = idBudynkuNode.InnerText;
                    // Takes the text between the second dot and the first underscore after it; for
                    // example, "A.B.7_X" gives dotIndex 3, underscoreIndex 5 and idBudynku "7".
                    int dotIndex = id.IndexOf('.');
                    dotIndex = id.IndexOf('.', dotIndex + 1);
                    int underscoreIndex = id.IndexOf("_", dotIndex + 1);

                    idBudynku = id.Substring(dotIndex + 1, underscoreIndex - dotIndex - 1);
                }

                var rodzajWgKSTNode = xmlNode.SelectSingleNode($"./egb:rodzajWgKST", nsManager);

                if (rodzajWgKSTNode != null)
                {
                    rodzajWgKST = rodzajWgKSTNode.InnerText;
                }

                adres = GetAdres(xmlNode);

                // Gives "above / below", such as "3 / 1". Without the above-ground count the
                // column stays empty even when a below-ground count exists. Without the
                // below-ground count it ends as "3 / ".
                var kondygnacjeNode = xmlNode.SelectSingleNode($"./egb:liczbaKondygnacjiNadziemnych", nsManager);
                if (kondygnacjeNode != null)
                {
                    kondygnacje = kondygnacjeNode.InnerText + " / ";

                    kondygnacjeNode = xmlNode.SelectSingleNode($"./egb:liczbaKondygnacjiPodziemnych", nsManager);

                    if (kondygnacjeNode != null)
                    {
                        kondygnacje += kondygnacjeNode.InnerText;
                    }
                }

                var numerKWNode = xmlNode.SelectSingleNode($"./egb:numerKW", nsManager);

                if (numerKWNode != null)
                {
                    numerKW = numerKWNode.InnerText;
                }

                var dokumentWlasnosciNode = xmlNode.SelectSingleNode($"./egb:dokumentWlasnosci", nsManager);

                if (dokumentWlasnosciNode != null)
                {
                    dokumentWlasnosci = dokumentWlasnosciNode.InnerText;
                }

                var powZabudowyNode = xmlNode.SelectSingleNode($"./egb:powZabudowy", nsManager);

                if (powZabudowyNode != null)
                {
                    powZabudowy = powZabudowyNode.InnerText;
                }

                lst.Add(idBudynku);
                lst.Add(emptyColumn);
                lst.Add(rodzajWgKST);
                lst.Add(numerKW);
                lst.Add(adres);
                lst.Add(kondygnacje);
                lst.Add(dokumentWlasnosci);
                lst.Add(powZabudowy);

                detailsList.Add(lst);
            }

            return detailsList;
        }

        /// <summary>
        /// Follows the element's xlink:href to the registration unit with that gml:id and returns
        /// its grupaRejestrowa. A null jrbNode or a unit without the group gives an empty string.
        /// </summary>
        string GetJrbDlaBudynku(XmlNode jrbNode)
        {
            string jrbResult = string.Empty;

            if (jrbNode != null)
            {
                string jrbHref = jrbNode.Attributes[$"xlink:href"].Value;

                XmlNode jrbMainNode = jrbNode.SelectSingleNode($"//egb:EGB_JednostkaRejestrowaBudynkow[@gml:id='{jrbHref}']", nsManager);

                var grNode = jrbMainNode.SelectSingleNode("./egb:grupaRejestrowa", nsManager);

                if (grNode != null)
                {
                    jrbResult = grNode.InnerText;
                }
            }

            return jrbResult;
        }

        /// <summary>
        /// Reads the EGB_Klasouzytek elements that InitializeXml moved directly under the parcel
        /// copy. Each gives one row of OFU, OZU, OZK and powierzchnia, with an empty string for a
        /// missing child. The parcel must come from the loaded document, for example from
        /// GetDzialkaEwidencyjnaById.
        /// </summary>
        public List<List<string>> GetKlasouzytekList(XmlNode dzialkaNode)
        {
            var klasouzytkiList = new List<List<string>>();

            // The leading ./ keeps the search to this parcel's own children.
            XmlNodeList xmlNodes = dzialkaNode.SelectNodes($"./egb:EGB_Klasouzytek", nsManager);

            foreach (XmlNode xmlNode in xmlNodes)
            {
                List<string> lst = new List<string>();

                string ofU = string.Empty;
                string ozU = string.Empty;
                string ozk = string.Empty;
                string pow = string.Empty;

                var ofUNode = xmlNode.SelectSingleNode("./egb:OFU", nsManager);

                if (ofUNode != null)
                {
                    ofU = ofUNode.InnerText;
                }

                var ozUNode = xmlNode.SelectSingleNode("./egb:OZU", nsManager);

                if (ozUNode != null)
                {
                    ozU = ozUNode.InnerText;
                }

                var ozkNode = xmlNode.SelectSingleNode("./egb:OZK", nsManager);

                if (ozkNode != null)
                {
                    ozk = ozkNode.InnerText;
                }

                var powNode = xmlNode.SelectSingleNode("./egb:powierzchnia", nsManager);

                if (powNode != null)
                {
                    pow = powNode.InnerText;
                }

                lst.Add(ofU);
                lst.Add(ozU);
                lst.Add(ozk);
                lst.Add(pow);

                klasouzytkiList.Add(lst);
            }

            return klasouzytkiList;
        }

        /// <summary>
        /// Each Process method resolves the share's subject reference by looking up the xlink:href
        /// value as a gml:id. The leading // searches from the document root, even though the
        /// search is called on osobaNode.
        /// </summary>
        List<string> ProcessOsobaFizyczna(XmlNode node, XmlNode osobaNode)
        {
            var href = osobaNode.SelectSingleNode($"./@xlink:href", nsManager).Value;

            var osobaMainNode = osobaNode.SelectSingleNode($"//egb:EGB_OsobaFizyczna[@gml:id='{href}']", nsManager);

            return PrepareWlRecord(node, osobaMainNode, RodzajPodmiotu.OsobaFizyczna);
        }

        List<string> ProcessInstytucja(XmlNode node, XmlNode osobaNode)
        {
            var href = osobaNode.SelectSingleNode($"./@xlink:href", nsManager).Value;

            var osobaMainNode = osobaNode.SelectSingleNode($"//egb:EGB_Instytucja[@gml:id='{href}']", nsManager);

            return PrepareWlRecord(node, osobaMainNode, RodzajPodmiotu.Instytucja);
        }

        /// <summary>
        /// The marriage's osobaFizyczna2 and osobaFizyczna3 references each become a separate row.
        /// Both are resolved as natural persons and get the halved share from GetUdzialWeWlasnosci.
        /// </summary>
        List<List<string>> ProcessMalzenstwo(XmlNode node, XmlNode osobaNode)
        {
            var results = new List<List<string>>();

            var mainHref = osobaNode.SelectSingleNode($"./@xlink:href", nsManager).Value;

            var osobaMainNode = osobaNode.SelectSingleNode($"//egb:EGB_Malzenstwo[@gml:id='{mainHref}']", nsManager);

            var osobaNodes = osobaMainNode.SelectNodes($"./egb:osobaFizyczna2 | ./egb:osobaFizyczna3", nsManager);

            foreach (XmlNode osoba in osobaNodes)
            {
                var href = osoba.SelectSingleNode($"./@xlink:href", nsManager).Value;

                osobaMainNode = osobaNode.SelectSingleNode($"//egb:EGB_OsobaFizyczna[@gml:id='{href}']", nsManager);

                results.Add(PrepareWlRecord(node, osobaMainNode, RodzajPodmiotu.Malzenstwo));
            }

            return results;
        }

        List<string> ProcessPodmiotGrupowy(XmlNode node, XmlNode osobaNode)
        {
            var href = osobaNode.SelectSingleNode($"./@xlink:href", nsManager).Value;

            var osobaMainNode = osobaNode.SelectSingleNode($"//egb:EGB_PodmiotGrupowy[@gml:id='{href}']", nsManager);

            return PrepareWlRecord(node, osobaMainNode, RodzajPodmiotu.PodmiotGrupowy);
        }

        List<string> ProcessWspolnotaGruntowa(XmlNode node, XmlNode osobaNode)
        {
            var href = osobaNode.SelectSingleNode($"./@xlink:href", nsManager).Value;

            var osobaMainNode = osobaNode.SelectSingleNode($"//egb:EGB_WspolnotaGruntowa[@gml:id='{href}']", nsManager);

            return PrepareWlRecord(node, osobaMainNode, RodzajPodmiotu.WspolnotaGruntowa);
        }

        /// <summary>
        /// Builds one owner row of six columns: right symbol, name, share fraction, main address,
        /// correspondence address and acquisition date. node is the share element and osobaMainNode
        /// the resolved subject. The subject kind picks the name format: spouses are formatted as
        /// natural persons, and group subjects like institutions.
        /// </summary>
        List<string> PrepareWlRecord(XmlNode node, XmlNode osobaMainNode, RodzajPodmiotu rodzajPodmiotu)
        {
            var result = new List<string>();

            // A share carries rodzajPrawa or rodzajWladania depending on its kind, and the union
            // takes whichever is present.
            var formaWlasnosci = node.SelectSingleNode($"./egb:rodzajPrawa | ./egb:rodzajWladania", nsManager);

            string fmWlSymbol = GetFormaWlasnosci(formaWlasnosci);
            string fmWlNazwa = string.Empty;

            if (rodzajPodmiotu == RodzajPodmiotu.OsobaFizyczna || rodzajPodmiotu == RodzajPodmiotu.Malzenstwo)
            {
                fmWlNazwa = GetNazwaOsobaFizyczna(osobaMainNode);
            }
            else if (rodzajPodmiotu == RodzajPodmiotu.Instytucja || rodzajPodmiotu == RodzajPodmiotu.PodmiotGrupowy)
            {
                fmWlNazwa = GetNazwaInstytucja(osobaMainNode);
            }
            else if (rodzajPodmiotu == RodzajPodmiotu.WspolnotaGruntowa)
            {
                fmWlNazwa = GetNazwaWspolnotaGruntowa(osobaMainNode);
            }

            string fmWlUdzial = string.Empty;

            if (rodzajPodmiotu == RodzajPodmiotu.Malzenstwo)
            {
                fmWlUdzial = GetUdzialWeWlasnosci(node, RodzajPodmiotu.Malzenstwo);
            }
            else
            {
                fmWlUdzial = GetUdzialWeWlasnosci(node);
            }

            // For a marriage, osobaMainNode is the spouse's own EGB_OsobaFizyczna, so each
            // spouse's row shows that spouse's addresses.
            string osFizAdres = GetAdres(osobaMainNode);
            string osFizAdKor = GetAdres(osobaMainNode, true);
            string dataNabycia = GetDataNabycia(node);

            result.Add(fmWlSymbol);
            result.Add(fmWlNazwa);
            result.Add(fmWlUdzial);
            result.Add(osFizAdres);
            result.Add(osFizAdKor);
            result.Add(dataNabycia);

            return result;
        }

        string GetDataNabycia(XmlNode node)
        {
            string result = string.Empty;

            var dataNabyciaNode = node.SelectSingleNode($"./egb:dataNabycia", nsManager);
            if (dataNabyciaNode != null)
            {
                result = dataNabyciaNode.InnerText;
            }

            return result;
        }

        /// <summary>
        /// Joins numerator and denominator as "licznik/mianownik", leaving out a missing part. For
        /// a marriage the denominator is doubled so each spouse's row shows half: 1/2 becomes 1/4.
        /// The doubling needs the denominator text to parse as an int.
        /// </summary>
        string GetUdzialWeWlasnosci(XmlNode node, RodzajPodmiotu rodzajPodmiotu = RodzajPodmiotu.Empty)
        {
            string result = string.Empty;

            var licznik = node.SelectSingleNode($"./egb:licznikUlamkaOkreslajacegoWartoscUdzialu", nsManager);
            if (licznik != null)
            {
                result += licznik.InnerText;
            }

            var mianownik = node.SelectSingleNode($"./egb:mianownikUlamkaOkreslajacegoWartoscUdzialu", nsManager);
            if (mianownik != null)
            {
                string mia = mianownik.InnerText;

                if (rodzajPodmiotu == RodzajPodmiotu.Malzenstwo)
                {
                    mia = (int.Parse(mia) * 2).ToString();
                }

                result += "/" + mia;
            }

            return result;
        }

        /// <summary>
        /// Parses the code text as an int and maps it through ExtractorUtils. An unmapped code
        /// gives an empty string. Non-numeric text throws, and GetDetailsList reports that in its
        /// message box.
        /// </summary>
        string GetFormaWlasnosci(XmlNode formaWlasnosciNode)
        {
            string result = string.Empty;

            if (formaWlasnosciNode != null)
            {
                if (formaWlasnosciNode.LocalName == "rodzajPrawa")
                {
                    result = ExtractorUtils.GetRodzajPrawa(int.Parse(formaWlasnosciNode.InnerText));
                }
                else if (formaWlasnosciNode.LocalName == "rodzajWladania")
                {
                    result = ExtractorUtils.GetRodzajWladania(int.Parse(formaWlasnosciNode.InnerText));
                }
            }

            return result;
        }

        /// <summary>
        /// Formats "surname first second (father, mother)", adding each part only when present.
        /// With surname S, first name F and only a mother M, the result is "S F (M)".
        /// </summary>
        string GetNazwaOsobaFizyczna(XmlNode osobaMainNode)
        {
            string result = string.Empty;

            if (osobaMainNode != null)
            {
                var pierwszyCzlonNazwiskaNode = osobaMainNode.SelectSingleNode($"./egb:pierwszyCzlonNazwiska", nsManager);
                if (pierwszyCzlonNazwiskaNode != null)
                {
                    result = pierwszyCzlonNazwiskaNode.InnerText;
                }

                var pierwszeImieNode = osobaMainNode.SelectSingleNode($"./egb:pierwszeImie", nsManager);
                if (pierwszeImieNode != null)
                {
                    // Without a surname the result starts with this space.
                    result = result + " " + pierwszeImieNode.InnerText;
                }

                var drugieImieNode = osobaMainNode.SelectSingleNode($"./egb:drugieImie", nsManager);
                if (drugieImieNode != null)
                {
                    result = result + " " + drugieImieNode.InnerText;
                }

                var imieOjcaNode = osobaMainNode.SelectSingleNode($"./egb:imieOjca", nsManager);
                if (imieOjcaNode != null)
                {
                    // The parenthesis is closed after the mother's name, or at once when there is
                    // none; the mother's name alone opens it.
                    result = result + " (" + imieOjcaNode.InnerText;
                }

                var imieMatkiNode = osobaMainNode.SelectSingleNode($"./egb:imieMatki", nsManager);
                if (imieMatkiNode != null)
                {
                    result = result + (imieOjcaNode != null ? ", " : " (") + imieMatkiNode.InnerText + ")";
                }
                else if (imieOjcaNode != null)
                {
                    result += ")";
                }
            }

            return result;
        }

        /// <summary>
        /// Serves both institutions and group subjects, which share the nazwaPelna child.
        /// </summary>
        string GetNazwaInstytucja(XmlNode osobaMainNode)
        {
            string result = string.Empty;

            var nazwaPelna = osobaMainNode.SelectSingleNode($"./egb:nazwaPelna", nsManager);
            if (nazwaPelna != null)
            {
                result = nazwaPelna.InnerText;
            }

            return result;
        }

        string GetNazwaWspolnotaGruntowa(XmlNode osobaMainNode)
        {
            string result = string.Empty;

            var nazwa = osobaMainNode.SelectSingleNode($"./egb:nazwa", nsManager);
            if (nazwa != null)
            {
                result = nazwa.InnerText;
            }

            return result;
        }

        /// <summary>
        /// Resolves the address referenced by a subject or building and formats it as "street
        /// number/flat, postcode town", leaving out missing parts. The flag switches persons,
        /// institutions and groups to their correspondence reference and to EGB_AdresStalegoPobytu.
        /// A building always uses adresBudynku, EGB_AdresNieruchomosci and that type's street and
        /// town child names.
        /// </summary>
        string GetAdres(XmlNode osobaMainNode, bool czyAdresKorespondencyjny = false)
        {
            string result = string.Empty;
            // Unless the flag is set, person, institution and group addresses are looked up as
            // EGB_AdresZameldowania.
            string adresTyp = "egb:EGB_AdresZameldowania";
            string ulica = "egb:ulica";
            string miejscowosc = "egb:miejscowosc";

            if (czyAdresKorespondencyjny)
            {
                adresTyp = "egb:EGB_AdresStalegoPobytu";
            }

            // The emptyNode placeholders mark "nothing found", so a placeholder passed in yields
            // an empty string.
            if (osobaMainNode.LocalName != "emptyNode")
            {
                XmlNode adresRef = xmlDoc.CreateElement("emptyNode");
                XmlNode adresNode = xmlDoc.CreateElement("emptyNode");
                string adresPath = string.Empty;

                if (osobaMainNode.LocalName == "EGB_OsobaFizyczna")
                {
                    adresPath = "egb:adresOsobyFizycznej";

                    if (czyAdresKorespondencyjny)
                    {
                        adresPath = "egb:adresKorespondencyjnyOF";
                    }
                }
                else if (osobaMainNode.LocalName == "EGB_Instytucja")
                {
                    adresPath = "egb:adresInstytucji";

                    if (czyAdresKorespondencyjny)
                    {
                        adresPath = "egb:adresKorespondencyjnyI";
                    }
                }
                else if (osobaMainNode.LocalName == "EGB_PodmiotGrupowy")
                {
                    adresPath = "egb:adresPodmiotuGrupowego";

                    if (czyAdresKorespondencyjny)
                    {
                        adresPath = "egb:adresKorespondencyjnyPG";
                    }
                }
                else if (osobaMainNode.LocalName == "EGB_Budynek")
                {
                    adresTyp = "egb:EGB_AdresNieruchomosci";
                    adresPath = "egb:adresBudynku";
                    ulica = "egb:nazwaUlicy";
                    miejscowosc = "egb:nazwaMiejscowosci";
                }

                // Replaces the placeholder with the href attribute or null; only a non-null result
                // leads on to the address lookup.
                adresRef = osobaMainNode.SelectSingleNode($"./{adresPath}/@xlink:href", nsManager);

                if (adresRef != null && adresRef.LocalName != "emptyNode")
                {
                    var adresId = adresRef.Value;
                    // The gml:id match runs over the whole document, because addresses sit under
                    // Root beside the subjects.
                    adresNode = osobaMainNode.SelectSingleNode($"//{adresTyp}[@gml:id='{adresId}']", nsManager);
                }

                if (adresNode != null && adresNode.LocalName != "emptyNode")
                {
                    // With street S, number 5, flat 3, postcode P and town T, the parts combine to
                    // "S 5/3, P T". A flat without a number still gets its slash, as in "S /3, ".
                    var ulicaNode = adresNode.SelectSingleNode($"./{ulica}", nsManager);
                    if (ulicaNode != null)
                    {
                        result = ulicaNode.InnerText + " ";
                    }

                    var nrPorzad = adresNode.SelectSingleNode($"./egb:numerPorzadkowy", nsManager);
                    if (nrPorzad != null)
                    {
                        result += nrPorzad.InnerText;
                    }

                    var nrLok = adresNode.SelectSingleNode($"./egb:numerLokalu", nsManager);
                    if (nrLok != null)
                    {
                        result = result + "/" + nrLok.InnerText;
                    }

                    // The comma is written only when some part of the street line exists, so a
                    // town-only address has no leading comma.
                    if (ulicaNode != null || nrPorzad != null || nrLok != null)
                    {
                        result += ", ";
                    }

                    var kodPocz = adresNode.SelectSingleNode($"./egb:kodPocztowy", nsManager);
                    if (kodPocz != null)
                    {
                        result = result + kodPocz.InnerText + " ";
                    }

                    var miejscowoscNode = adresNode.SelectSingleNode($"./{miejscowosc}", nsManager);
                    if (miejscowoscNode != null)
                    {
                        result += miejscowoscNode.InnerText;
                    }
                }
            }

            return result;
        }
    }
}
