/*
 * Converts between a folder of per-language resx files and a Diccionario, in both directions and
 * in two layouts: the plain methods read and write the 1.0 resx layout, and the 2005 methods the
 * 2.0 layout, whose data elements carry xml:space. Reading lists the files named prefix.code.resx
 * and turns each into a name-to-text Hashtable keyed by its language code. It then merges all
 * names into one set and builds one Literal per name, with an Equivalencia for every language and
 * "undefined" where a language lacks it. Writing runs the other way: it collects the literal IDs
 * once, then for each available language selects it with SetLang and writes one resx whose values
 * come from that language.
 */
using System;
using System.Collections;
using System.Xml;
using System.IO;

namespace fenvavik.utils.MultiLanguage
{
    /// <summary>
    /// Every member is static and works only on its arguments and the files they name, so no state
    /// is kept between calls.
    /// </summary>
    public class DiccionarioResource
    {
        /// <summary>
        /// Lee los ficheros de resources .prefix.langcode.resx y generan un diccionario
        /// </summary>
        public static Diccionario GenerateDiccionario(string pathFolder, string prefix)
        {
            // Returns null when the folder is missing, when no file matches, or when every
            // matching file failed to load. Otherwise it returns a new Diccionario whose
            // DefaultLangCode is en.
            Diccionario dicc = null;
            Hashtable resxs = new Hashtable();
            Hashtable cLiterals = new Hashtable();
            Hashtable aux = null;
            string[] files = null;
            // With prefix Strings the pattern matches Strings.es.resx and Strings.en-US.resx, and
            // also a name such as Strings.a.b.resx, whose code becomes a.b.
            string filter = prefix + ".*.resx";
            string sLangCode = "";

            if (!Directory.Exists(pathFolder)) return null;

            // GetFiles returns the matches in no guaranteed order. Nothing here depends on that
            // order, since the results go into Hashtables anyway.
            files = Directory.GetFiles(pathFolder, filter);
            if (files == null || files.Length == 0) return null;

            /// Se genera la estructura del diccionario a partir de los resources
            foreach (string f in files)
            {
                // Strings.es.resx becomes Strings.es without its extension, and cutting after the
                // first dot leaves es. A prefix with its own dot, such as App.Strings, would
                // instead leave Strings.es as the code.
                sLangCode = Path.GetFileNameWithoutExtension(f);
                sLangCode = sLangCode.Substring(sLangCode.IndexOf(".") + 1);
                // A null table means the file could not be loaded at all, so that file adds no
                // language. An empty table still registers its language, with no texts of its own.
                aux = LoadFile(f);
                if (aux != null)
                {
                    resxs.Add(sLangCode, aux);
                    if (aux.Keys.Count > 0)
                    {
                        foreach (string k in aux.Keys)
                        {
                            // cLiterals is used only as a set of names and its values are never
                            // read. The union of keys across all languages decides which literals
                            // exist, so a name in any one file becomes a literal.
                            if (!cLiterals.ContainsKey(k)) cLiterals.Add(k, "undefined");
                        }
                    }
                }
            }

            // Only when at least one file loaded is a dictionary created; otherwise dicc stays
            // null.
            if (resxs.Count > 0)
            {
                dicc = new Diccionario();
                ArrayList lLangs = new ArrayList();
                ArrayList oLiterals = new ArrayList();
                LanguageDescription desc;
                Literal literal;
                ArrayList eqs;
                Equivalencia aEq;

                // Administración de los lenguajes
                foreach (string langCode in resxs.Keys)
                {
                    desc = new LanguageDescription(langCode, langCode);
                    lLangs.Add(desc);
                }
                dicc.AvailableLanguages = (LanguageDescription[])lLangs.ToArray(typeof(LanguageDescription));

                // Litarales e idiomas
                if (cLiterals.Keys.Count > 0)
                {
                    foreach (string literalId in cLiterals.Keys)
                    {
                        literal = new Literal();
                        literal.ID = literalId;

                        eqs = new ArrayList();
                        // Each literal gets one Equivalencia per loaded language. For example, a
                        // name present only in Strings.es.resx still gets an en entry valued
                        // "undefined" when Strings.en.resx was also loaded.
                        foreach (string langCode in resxs.Keys)
                        {
                            if (resxs.ContainsKey(langCode))
                            {
                                aEq = new Equivalencia();
                                aEq.LangCode = langCode;
                                if (((Hashtable)resxs[langCode]).ContainsKey(literalId))
                                {
                                    aEq.Valor = ((Hashtable)resxs[langCode])[literalId].ToString();
                                }
                                else
                                {
                                    aEq.Valor = "undefined";
                                }
                                eqs.Add(aEq);
                            }                            
                        }
                        // The equivalences are stored as an ArrayList of Equivalencia objects, in
                        // the same language order as the resxs enumeration.
                        literal.Equivalencias = eqs;
                        oLiterals.Add(literal);
                    }
                    dicc.Literals = oLiterals;
                }                
                // The default is set to en whether or not an en file was found among the inputs.
                dicc.DefaultLangCode = "en";
            }
            return dicc;
        }

        /// <summary>
        /// Lee los ficheros de resources .prefix.langcode.resx y generan un diccionario
        /// </summary>
        public static Diccionario GenerateDiccionario2005(string pathFolder, string prefix)
        {
            // Follows the same steps as GenerateDiccionario. Only the loader differs: LoadFile2005
            // ends each name at the xml:space attribute and trims the text.
            Diccionario dicc = null;
            Hashtable resxs = new Hashtable();
            Hashtable cLiterals = new Hashtable();
            Hashtable aux = null;
            string[] files = null;
            string filter = prefix + ".*.resx";
            string sLangCode = "";

            if (!Directory.Exists(pathFolder)) return null;

            files = Directory.GetFiles(pathFolder, filter);
            if (files == null || files.Length == 0) return null;

            /// Se genera la estructura del diccionario a partir de los resources
            foreach (string f in files)
            {
                sLangCode = Path.GetFileNameWithoutExtension(f);
                sLangCode = sLangCode.Substring(sLangCode.IndexOf(".") + 1);
                // A 1.0-layout file has no xml:space on its data elements, so LoadFile2005 stops
                // at its first data element and returns an empty table. The language is then
                // registered with every value "undefined".
                aux = LoadFile2005(f);
                if (aux != null)
                {
                    resxs.Add(sLangCode, aux);
                    if (aux.Keys.Count > 0)
                    {
                        foreach (string k in aux.Keys)
                        {
                            if (!cLiterals.ContainsKey(k)) cLiterals.Add(k, "undefined");
                        }
                    }
                }
            }

            if (resxs.Count > 0)
            {
                dicc = new Diccionario();
                ArrayList lLangs = new ArrayList();
                ArrayList oLiterals = new ArrayList();
                LanguageDescription desc;
                Literal literal;
                ArrayList eqs;
                Equivalencia aEq;

                // Administración de los lenguajes
                foreach (string langCode in resxs.Keys)
                {
                    desc = new LanguageDescription(langCode, langCode);
                    lLangs.Add(desc);
                }
                dicc.AvailableLanguages = (LanguageDescription[])lLangs.ToArray(typeof(LanguageDescription));

                // Litarales e idiomas
                if (cLiterals.Keys.Count > 0)
                {
                    foreach (string literalId in cLiterals.Keys)
                    {
                        literal = new Literal();
                        literal.ID = literalId;

                        eqs = new ArrayList();
                        foreach (string langCode in resxs.Keys)
                        {
                            if (resxs.ContainsKey(langCode))
                            {
                                aEq = new Equivalencia();
                                aEq.LangCode = langCode;
                                if (((Hashtable)resxs[langCode]).ContainsKey(literalId))
                                {
                                    aEq.Valor = ((Hashtable)resxs[langCode])[literalId].ToString();
                                }
                                else
                                {
                                    aEq.Valor = "undefined";
                                }
                                eqs.Add(aEq);
                            }
                        }
                        literal.Equivalencias = eqs;
                        oLiterals.Add(literal);
                    }
                    dicc.Literals = oLiterals;
                }
                dicc.DefaultLangCode = "en";
            }
            return dicc;
        }

        /// <summary>
        /// Genera un Diccionario y lo guarda en pathOut
        /// </summary>
        public static bool GenerateDiccionario(string pathFolder, string prefix, string pathOut, string filenameOut)
        {
            // Returns false when the source folder is missing or when no dictionary could be
            // built. The output folder is created before the build, so it can exist even after a
            // false result.
            Diccionario dicc = null;

            if (!Directory.Exists(pathFolder)) return false;

            if (!Directory.Exists(pathOut) && Directory.CreateDirectory(pathOut) == null) return false;
            dicc = GenerateDiccionario(pathFolder, prefix);

            if (dicc == null) return false;

            // Se guarda el diccionario
            dicc.Save(Path.Combine(pathOut, filenameOut));
            // Save gets pathOut joined with filenameOut. Any exception it raises reaches the
            // caller, because nothing here catches it.
            return true;
        }


        /// <summary>
        /// Genera un Diccionario y lo guarda en pathOut
        /// </summary>
        public static bool GenerateDiccionario2005(string pathFolder, string prefix, string pathOut, string filenameOut)
        {
            // Follows the same flow as the four-argument GenerateDiccionario, but builds through
            // GenerateDiccionario2005 so 2.0-layout files are parsed.
            Diccionario dicc = null;

            if (!Directory.Exists(pathFolder)) return false;

            if (!Directory.Exists(pathOut) && Directory.CreateDirectory(pathOut) == null) return false;
            dicc = GenerateDiccionario2005(pathFolder, prefix);

            if (dicc == null) return false;

            // Se guarda el diccionario
            dicc.Save(Path.Combine(pathOut, filenameOut));
            return true;
        }

        /// <summary>
        /// Genera los resx a partir de un diccionario
        /// </summary>
        /// <param name="prefixname">prefixname.{idioma}.resx</param>
        public static bool GenerateResources(string pathFileDiccionario, string pahtOut, string prefixname)
        {
            // The output folder is created before the dictionary file is checked, so a missing
            // dictionary file still leaves the folder in place and returns false.
            Diccionario dicc = new Diccionario();

            if (!Directory.Exists(pahtOut) && Directory.CreateDirectory(pahtOut) == null) return false;
            if (!File.Exists(pathFileDiccionario)) return false;

            // Load fills the new Diccionario from the file. The overload that takes a Diccionario
            // then writes one resx per language.
            dicc.Load(pathFileDiccionario);
            return DiccionarioResource.GenerateResources(dicc, pahtOut, prefixname);
        }

        /// <summary>
        /// Genera los resx a partir de un diccionario
        /// </summary>
        /// <param name="prefixname">prefixname.{idioma}.resx</param>
        public static bool GenerateResources2005(string pathFileDiccionario, string pahtOut, string prefixname)
        {
            // Follows the same flow as GenerateResources, but writes through GenerateResources2005
            // so the output uses the 2.0 layout.
            Diccionario dicc = new Diccionario();

            if (!Directory.Exists(pahtOut) && Directory.CreateDirectory(pahtOut) == null) return false;
            if (!File.Exists(pathFileDiccionario)) return false;

            dicc.Load(pathFileDiccionario);
            return DiccionarioResource.GenerateResources2005(dicc, pahtOut, prefixname);
        }

        /// <summary>
        /// Genera los resx a partir de un diccionario
        /// </summary>
        /// <param name="prefixname">prefixname.{idioma}.resx</param>
        public static bool GenerateResources(Diccionario dicc, string pahtOut, string prefixname)
        {
            string fname = "";
            ArrayList idLiterals = new ArrayList();

            // A null dictionary returns false before any folder is created.
            if (dicc == null) return false;

            if (!Directory.Exists(pahtOut) && Directory.CreateDirectory(pahtOut) == null) return false;

            // Identificadores literales
            foreach (Literal l in dicc.Literals)
            {
                idLiterals.Add(l.ID);
            }

            // Se crea un fichero por cada idioma
            foreach (LanguageDescription l in dicc.AvailableLanguages)
            {
                // SetLang changes the dictionary's current language, and SaveFile reads every
                // value through it, so SetLang must come before the save. Afterwards the caller's
                // dictionary is left on the last language in AvailableLanguages.
                dicc.SetLang(l.langCode);
                // For prefix Strings and code es this gives Strings.es.resx inside pahtOut, the
                // same name pattern that GenerateDiccionario reads back.
                fname = Path.Combine(pahtOut, string.Format("{0}.{1}.resx", prefixname, l.langCode));

                // An existing file is removed first. If it is still there, the method returns
                // false, and files already written for earlier languages stay on disk.
                if (File.Exists(fname))
                {
                    File.Delete(fname);
                    if (File.Exists(fname)) return false;
                }

                // A failure for one language ends the method at once, so the later languages get
                // no file.
                if (!SaveFile(fname, dicc, idLiterals)) return false;
            }
            return true;
        }

        /// <summary>
        /// Genera los resx a partir de un diccionario
        /// </summary>
        /// <param name="prefixname">prefixname.{idioma}.resx</param>
        public static bool GenerateResources2005(Diccionario dicc, string pahtOut, string prefixname)
        {
            string fname = "";
            ArrayList idLiterals = new ArrayList();

            // A null dictionary returns false before any folder is created.
            if (dicc == null) return false;

            if (!Directory.Exists(pahtOut) && Directory.CreateDirectory(pahtOut) == null) return false;

            // Identificadores literales
            foreach (Literal l in dicc.Literals)
            {
                // The IDs are collected once and shared by every language file, so all 2.0 outputs
                // carry the same names.
                idLiterals.Add(l.ID);
            }

            // Se crea un fichero por cada idioma
            foreach (LanguageDescription l in dicc.AvailableLanguages)
            {
                // SetLang must precede SaveFile2005, because each value written is read in the
                // dictionary's current language.
                dicc.SetLang(l.langCode);
                fname = Path.Combine(pahtOut, string.Format("{0}.{1}.resx", prefixname, l.langCode));

                if (File.Exists(fname))
                {
                    File.Delete(fname);
                    if (File.Exists(fname)) return false;
                }

                // SaveFile2005 writes xml:space right after the name on each data element, which
                // is what LoadFile2005 needs to find the end of the name.
                if (!SaveFile2005(fname, dicc, idLiterals)) return false;
            }
            return true;
        }

        #region Private methods
        /// <summary>
        /// Reads one 1.0-layout resx into a name-to-text table by slicing each data element's
        /// serialized XML. Any exception is swallowed: the result is null if loading failed, and a
        /// possibly partial table if a later step failed.
        /// </summary>
        private static Hashtable LoadFile(string filepath)
        {
            Hashtable ht = null;
            try
            {
                XmlDocument docTmp = new XmlDocument();
                // With no resolver, the loader does not fetch any external DTD or entity that the
                // file references.
                docTmp.XmlResolver = null;
                string tmp = "";
                int posIni = 0;
                int posFin = 0;
                
                docTmp.Load(filepath);
                ht = new Hashtable();
                // FirstChild is taken as the XML declaration and its next sibling as the root. If
                // the file has no declaration, FirstChild is already the root, the sibling holds
                // no data elements, and the table comes back empty.
                XmlNode xnRoot = docTmp.FirstChild;
                xnRoot = xnRoot.NextSibling;
                if (xnRoot != null && xnRoot.ChildNodes!=null && xnRoot.ChildNodes.Count>0)
                {

                    foreach (XmlNode n in xnRoot.ChildNodes)
                    {                                                                           
                        tmp = "";
                        // Only data elements are read, so the schema and the resheader entries are
                        // skipped.
                        if (n.Name == "data")
                        {
                            tmp = n.OuterXml;
                            // For <data name="Hello"><value>Hi</value></data>, name= is at 6, so
                            // posIni is 12, the H. <value is at 19, and 19 - 12 - 2 = 5 characters
                            // give Hello, dropping the closing quote and the >. Whitespace between
                            // elements is not kept on load, so <value follows the start tag
                            // directly.
                            posIni = tmp.IndexOf("name=");
                            posIni += 6;
                            posFin = tmp.IndexOf("<value", posIni);
                            tmp = n.OuterXml.Substring(posIni, posFin - posIni - 2);
                            // A repeated name keeps its first value. InnerText joins the text of
                            // all child elements, so the text of a comment element would follow
                            // the value.
                            if (!ht.ContainsKey(tmp)) ht.Add(tmp, n.InnerText);
                        }
                    }
                }
            }
            catch
            { }
            return ht;
        }

        /// <summary>
        /// Writes a 1.0-layout resx by hand: a fixed schema and resheader block, then one data
        /// element per ID holding the value in the dictionary's current language. It returns true
        /// once writing finishes.
        /// </summary>
        private static bool SaveFile(string filename, Diccionario dicc, ArrayList aIDLiterals)
        {
            char comilla = '"';
            string simb = comilla.ToString();

            // This StreamWriter constructor replaces any existing file and writes UTF-8, which
            // matches the encoding given in the declaration.
            StreamWriter sw = new StreamWriter(filename);

            // simb supplies the double quote as argument {0}, so attribute values come out quoted.
            // Lines that contain no {0} simply ignore it.
            sw.WriteLine(string.Format("<?xml version={0}1.0{0} encoding={0}utf-8{0} ?>",simb));
            sw.WriteLine(string.Format("<root>", simb));
            sw.WriteLine(string.Format("\t<xsd:schema id={0}root{0} xmlns={0}{0} xmlns:xsd={0}http://www.w3.org/2001/XMLSchema{0} xmlns:msdata={0}urn:schemas-microsoft-com:xml-msdata{0}>",simb));
            sw.WriteLine(string.Format("\t\t<xsd:element name={0}root{0} msdata:IsDataSet={0}true{0}>",simb));
            sw.WriteLine(string.Format("\t\t\t<xsd:complexType>", simb));
            sw.WriteLine(string.Format("\t\t\t\t<xsd:choice maxOccurs={0}unbounded{0}>",simb));
            sw.WriteLine(string.Format("\t\t\t\t\t<xsd:element name={0}data{0}>",simb));
            sw.WriteLine(string.Format("\t\t\t\t\t\t<xsd:complexType>", simb));
            sw.WriteLine(string.Format("\t\t\t\t\t\t\t<xsd:sequence>", simb));
            sw.WriteLine(string.Format("\t\t\t\t\t\t\t\t<xsd:element name={0}value{0} type={0}xsd:string{0} minOccurs={0}0{0} msdata:Ordinal={0}1{0} />",simb));
            sw.WriteLine(string.Format("\t\t\t\t\t\t\t\t<xsd:element name={0}comment{0} type={0}xsd:string{0} minOccurs={0}0{0} msdata:Ordinal={0}2{0} />",simb));
            sw.WriteLine(string.Format("\t\t\t\t\t\t\t</xsd:sequence>", simb));
            sw.WriteLine(string.Format("\t\t\t\t\t\t\t<xsd:attribute name={0}name{0} type={0}xsd:string{0} />",simb));
            sw.WriteLine(string.Format("\t\t\t\t\t\t\t<xsd:attribute name={0}type{0} type={0}xsd:string{0} />", simb));
            sw.WriteLine(string.Format("\t\t\t\t\t\t\t<xsd:attribute name={0}mimetype{0} type={0}xsd:string{0} />", simb));
            sw.WriteLine(string.Format("\t\t\t\t\t\t</xsd:complexType>", simb));
            sw.WriteLine(string.Format("\t\t\t\t\t</xsd:element>", simb));
            sw.WriteLine(string.Format("\t\t\t\t\t<xsd:element name={0}resheader{0}>", simb));
            sw.WriteLine(string.Format("\t\t\t\t\t\t<xsd:complexType>", simb));
            sw.WriteLine(string.Format("\t\t\t\t\t\t\t<xsd:sequence>", simb));
            sw.WriteLine(string.Format("\t\t\t\t\t\t\t\t<xsd:element name={0}value{0} type={0}xsd:string{0} minOccurs={0}0{0} msdata:Ordinal={0}1{0} />", simb));
            sw.WriteLine(string.Format("\t\t\t\t\t\t\t</xsd:sequence>", simb));
            sw.WriteLine(string.Format("\t\t\t\t\t\t\t<xsd:attribute name={0}name{0} type={0}xsd:string{0} use={0}required{0} />", simb));
            sw.WriteLine(string.Format("\t\t\t\t\t\t</xsd:complexType>", simb));
            sw.WriteLine(string.Format("\t\t\t\t\t</xsd:element>", simb));
            sw.WriteLine(string.Format("\t\t\t\t</xsd:choice>", simb));
            sw.WriteLine(string.Format("\t\t\t</xsd:complexType>", simb));
            sw.WriteLine(string.Format("\t\t</xsd:element>", simb));
            sw.WriteLine(string.Format("\t</xsd:schema>", simb));
            sw.WriteLine(string.Format("\t<resheader name={0}ResMimeType{0}>", simb));
            sw.WriteLine(string.Format("\t\t<value>text/microsoft-resx</value>", simb));
            sw.WriteLine(string.Format("\t</resheader>", simb));
            sw.WriteLine(string.Format("\t<resheader name={0}Version{0}>", simb));
            sw.WriteLine(string.Format("\t\t<value>1.0.0.0</value>", simb));
            sw.WriteLine(string.Format("\t</resheader>", simb));
            sw.WriteLine(string.Format("\t<resheader name={0}Reader{0}>", simb));
            sw.WriteLine(string.Format("\t\t<value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value>", simb));
            sw.WriteLine(string.Format("\t</resheader>", simb));
            sw.WriteLine(string.Format("\t<resheader name={0}Writer{0}>", simb));
            sw.WriteLine(string.Format("\t\t<value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value>",simb));
            sw.WriteLine(string.Format("\t</resheader>",simb));

            // Literales
            if (aIDLiterals != null && aIDLiterals.Count > 0)
            {
                // The start tag ends right after the name attribute, with the value on the next
                // line. LoadFile relies on that shape, since it cuts the name just before <value.
                foreach (string literalId in aIDLiterals)
                {
                    sw.WriteLine(string.Format("\t<data name={0}{1}{0}>",simb,literalId));
                    // The text is XML escaped so that values containing "<" or "&" load back.
                    sw.WriteLine(string.Format("\t\t<value>{0}</value>",System.Security.SecurityElement.Escape(dicc.Literal(literalId))));
                    sw.WriteLine("\t</data>");
                }
            }
            sw.WriteLine(string.Format("</root>",simb));
            // Close flushes the buffered text and releases the file.
            sw.Close();
            return true;
        }

        /// <summary>
        /// Reads a 2.0-layout resx the same way as LoadFile, but ends each name at the xml:space
        /// attribute and trims the text. Exceptions are swallowed in the same way.
        /// </summary>
        private static Hashtable LoadFile2005(string filepath)
        {
            Hashtable ht = null;
            try
            {
                XmlDocument docTmp = new XmlDocument();
                docTmp.XmlResolver = null;
                string tmp = "";
                int posIni = 0;
                int posFin = 0;

                docTmp.Load(filepath);
                ht = new Hashtable();
                XmlNode xnRoot = docTmp.FirstChild;
                xnRoot = xnRoot.NextSibling;
                if (xnRoot != null && xnRoot.ChildNodes != null && xnRoot.ChildNodes.Count > 0)
                {

                    foreach (XmlNode n in xnRoot.ChildNodes)
                    {
                        tmp = "";
                        if (n.Name == "data")
                        {
                            tmp = n.OuterXml;
                            posIni = tmp.IndexOf("name=");
                            posIni += 6;
                            // For <data name="Hello" xml:space="preserve">, posIni is 12 and
                            // xml:space starts at 19, so 5 characters remain after dropping the
                            // quote and the space. A data element without xml:space makes IndexOf
                            // return -1, Substring throws, and the catch returns the entries read
                            // so far.
                            posFin = tmp.IndexOf("xml:space", posIni);
                            tmp = n.OuterXml.Substring(posIni, posFin - posIni - 2);
                            // Under xml:space="preserve" the line breaks and indentation around
                            // the value element are kept, and Trim removes them. It also removes
                            // any spaces at the ends of the value itself.
                            if (!ht.ContainsKey(tmp)) ht.Add(tmp, n.InnerText.Trim());
                        }
                    }
                }
            }
            catch
            { }
            return ht;
        }


        /// <summary>
        /// Writes a 2.0-layout resx by hand: a schema that also declares metadata and assembly
        /// elements, version 2.0 resheaders, and data elements marked xml:space="preserve".
        /// </summary>
        private static bool SaveFile2005(string filename, Diccionario dicc, ArrayList aIDLiterals)
        {
            char comilla = '"';
            string simb = comilla.ToString();

            StreamWriter sw = new StreamWriter(filename);

            sw.WriteLine(string.Format("<?xml version={0}1.0{0} encoding={0}utf-8{0}?>", simb));
            sw.WriteLine(string.Format("<root>", simb));
            sw.WriteLine(string.Format("  <xsd:schema id={0}root{0} xmlns={0}{0} xmlns:xsd={0}http://www.w3.org/2001/XMLSchema{0} xmlns:msdata={0}urn:schemas-microsoft-com:xml-msdata{0}>", simb));
            sw.WriteLine(string.Format("    <xsd:import namespace={0}http://www.w3.org/XML/1998/namespace{0} />", simb));
            sw.WriteLine(string.Format("    <xsd:element name={0}root{0} msdata:IsDataSet={0}true{0}>", simb));
            sw.WriteLine(string.Format("      <xsd:complexType>", simb));
            sw.WriteLine(string.Format("        <xsd:choice maxOccurs={0}unbounded{0}>", simb));
            sw.WriteLine(string.Format("          <xsd:element name={0}metadata{0}>", simb));
            sw.WriteLine(string.Format("            <xsd:complexType>", simb));
            sw.WriteLine(string.Format("              <xsd:sequence>", simb));
            sw.WriteLine(string.Format("                <xsd:element name={0}value{0} type={0}xsd:string{0} minOccurs={0}0{0} />", simb));
            sw.WriteLine(string.Format("              </xsd:sequence>", simb));
            sw.WriteLine(string.Format("              <xsd:attribute name={0}name{0} use={0}required{0} type={0}xsd:string{0} />", simb));
            sw.WriteLine(string.Format("              <xsd:attribute name={0}type{0} type={0}xsd:string{0} />", simb));
            sw.WriteLine(string.Format("              <xsd:attribute name={0}mimetype{0} type={0}xsd:string{0} />", simb));
            sw.WriteLine(string.Format("              <xsd:attribute ref={0}xml:space{0} />", simb));
            sw.WriteLine(string.Format("            </xsd:complexType>", simb));
            sw.WriteLine(string.Format("          </xsd:element>", simb));
            sw.WriteLine(string.Format("          <xsd:element name={0}assembly{0}>", simb));
            sw.WriteLine(string.Format("            <xsd:complexType>", simb));
            sw.WriteLine(string.Format("              <xsd:attribute name={0}alias{0} type={0}xsd:string{0} />", simb));
            sw.WriteLine(string.Format("              <xsd:attribute name={0}name{0} type={0}xsd:string{0} />", simb));
            sw.WriteLine(string.Format("            </xsd:complexType>", simb));
            sw.WriteLine(string.Format("          </xsd:element>", simb));
            sw.WriteLine(string.Format("          <xsd:element name={0}data{0}>", simb));
            sw.WriteLine(string.Format("            <xsd:complexType>", simb));
            sw.WriteLine(string.Format("              <xsd:sequence>", simb));
            sw.WriteLine(string.Format("                <xsd:element name={0}value{0} type={0}xsd:string{0} minOccurs={0}0{0} msdata:Ordinal={0}1{0} />", simb));
            sw.WriteLine(string.Format("                <xsd:element name={0}comment{0} type={0}xsd:string{0} minOccurs={0}0{0} msdata:Ordinal={0}2{0} />", simb));
            sw.WriteLine(string.Format("              </xsd:sequence>", simb));
            sw.WriteLine(string.Format("              <xsd:attribute name={0}name{0} type={0}xsd:string{0} use={0}required{0} msdata:Ordinal={0}1{0} />", simb));
            sw.WriteLine(string.Format("              <xsd:attribute name={0}type{0} type={0}xsd:string{0} msdata:Ordinal={0}3{0} />", simb));
            sw.WriteLine(string.Format("              <xsd:attribute name={0}mimetype{0} type={0}xsd:string{0} msdata:Ordinal={0}4{0} />", simb));
            sw.WriteLine(string.Format("              <xsd:attribute ref={0}xml:space{0} />", simb));
            sw.WriteLine(string.Format("            </xsd:complexType>", simb));
            sw.WriteLine(string.Format("          </xsd:element>", simb));
            sw.WriteLine(string.Format("          <xsd:element name={0}resheader{0}>", simb));
            sw.WriteLine(string.Format("            <xsd:complexType>", simb));
            sw.WriteLine(string.Format("              <xsd:sequence>", simb));
            sw.WriteLine(string.Format("                <xsd:element name={0}value{0} type={0}xsd:string{0} minOccurs={0}0{0} msdata:Ordinal={0}1{0} />", simb));
            sw.WriteLine(string.Format("              </xsd:sequence>", simb));
            sw.WriteLine(string.Format("              <xsd:attribute name={0}name{0} type={0}xsd:string{0} use={0}required{0} />", simb));
            sw.WriteLine(string.Format("            </xsd:complexType>", simb));
            sw.WriteLine(string.Format("          </xsd:element>", simb));
            sw.WriteLine(string.Format("        </xsd:choice>", simb));
            sw.WriteLine(string.Format("      </xsd:complexType>", simb));
            sw.WriteLine(string.Format("    </xsd:element>", simb));
            sw.WriteLine(string.Format("  </xsd:schema>", simb));
            // These resheader names are lower case and give version 2.0 and the 2.0 reader and
            // writer types.
            sw.WriteLine(string.Format("  <resheader name={0}resmimetype{0}>", simb));
            sw.WriteLine(string.Format("    <value>text/microsoft-resx</value>", simb));
            sw.WriteLine(string.Format("  </resheader>", simb));
            sw.WriteLine(string.Format("  <resheader name={0}version{0}>", simb));
            sw.WriteLine(string.Format("    <value>2.0</value>", simb));
            sw.WriteLine(string.Format("  </resheader>", simb));
            sw.WriteLine(string.Format("  <resheader name={0}reader{0}>", simb));
            sw.WriteLine(string.Format("    <value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value>", simb));
            sw.WriteLine(string.Format("  </resheader>", simb));
            sw.WriteLine(string.Format("  <resheader name={0}writer{0}>", simb));
            sw.WriteLine(string.Format("    <value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value>", simb));
            sw.WriteLine(string.Format("  </resheader>", simb));


            // Literales
            if (aIDLiterals != null && aIDLiterals.Count > 0)
            {
                foreach (string literalId in aIDLiterals)
                {
                    // xml:space must follow the name attribute, because LoadFile2005 finds the end
                    // of the name by searching for it.
                    sw.WriteLine(string.Format("\t<data name={0}{1}{0} xml:space={0}preserve{0}>",simb, literalId));
                    // Values are escaped the same way as in SaveFile, so text containing < or &
                    // can be read back.
                    sw.WriteLine(string.Format("\t\t<value>{0}</value>", System.Security.SecurityElement.Escape(dicc.Literal(literalId))));
                    sw.WriteLine("\t</data>");
                }
            }
            sw.WriteLine(string.Format("</root>", simb));
            // Close flushes the text, and the method then reports success.
            sw.Close();
            return true;
        }

        #endregion Private methods
    }
}
