/*
 * Converts between a Diccionario and per-language XLIFF-style XML files. Parse and
 * GenerateDiccionario read files named like prefix_LANG.xml. LoadFile turns each file into one
 * Hashtable of resname to text, and the tables are merged into a Diccionario whose literals carry
 * one Equivalencia per language, with "undefined" wherever a language lacks a key. GenerateXML and
 * GenerateteXMlFlash go the other way: they make one subfolder per available language and write
 * each file through SaveXMLFlash after SetLang selects that language on the dictionary. The
 * remaining overloads wrap these with loading from or saving to a dictionary file.
 */
using System;
using System.Xml;
using System.Collections;
using System.IO;

namespace fenvavik.utils.MultiLanguage
{
    /// <summary>
    /// Every member is static and the class keeps no fields, so calls share no state.
    /// </summary>
    public class DiccionarioFlash
    {
        /// <summary>
        /// Reads every file in pathFolder matching *_*.xml into one Diccionario, taking the
        /// language code from the text after the last underscore of each file name. It throws if
        /// the folder is missing or holds no matching files, and returns null if none of those
        /// files could be loaded.
        /// </summary>
        public static Diccionario Parse(string pathFolder)
        {
            Diccionario dicc = null;
            Hashtable hLanguages = new Hashtable();
            Hashtable literals = new Hashtable();
            Hashtable hash = null;
            string langCode=""; 
                        
          
            if (!Directory.Exists(pathFolder))
            {
                throw new Exception(string.Format("No found directory {0}", pathFolder));
            }

            string[] files= Directory.GetFiles(pathFolder, "*_*.xml");

            if (files == null || files.Length == 0)
            {
                throw new Exception(string.Format("Directory without {0} files ", pathFolder));
            }


            for(int i=0;i<files.Length;i++)
            {

                //titulo_ES
                langCode = System.IO.Path.GetFileNameWithoutExtension(files[i]);
                // The last underscore is used, so "menu_main_EN" gives "EN" rather than "main_EN".
                langCode = langCode.Substring(langCode.LastIndexOf("_") + 1);
                // LoadFile returns null for a file that fails to load; such a file adds no
                // language.
                hash =   LoadFile(files[i]);
                if (hash != null)
                {
                    // Hashtable.Add throws on a repeated key, so two files ending in the same
                    // code, such as a_ES.xml and b_ES.xml, make Parse throw.
                    hLanguages.Add(langCode, hash);
                    if (hash.Keys.Count > 0)
                    {
                        // literals collects the union of keys over all languages; only its keys
                        // are read later, never its values.
                        foreach (string sLiteral in hash.Keys)
                        {
                            if (!literals.ContainsKey(sLiteral))
                            { 
                            literals.Add(sLiteral,"undefined");
                            }
                        
                        }
                    }

                }
                
            
            }


            //Cargar el diccionario
            if(hLanguages.Count>0)
            {
                dicc= new Diccionario();
                ArrayList languages = new ArrayList();
                ArrayList lLiterals = new ArrayList();

                // Hashtable enumeration order is unspecified, so AvailableLanguages follows hash
                // order, not file order; code and description are both set to the language code.
                foreach (string langID in hLanguages.Keys)
                {
                    LanguageDescription lang = new LanguageDescription(langID, langID);
                    languages.Add(lang);
                }
                dicc.AvailableLanguages=(LanguageDescription[]) languages.ToArray(typeof(LanguageDescription));

                //Traducciones
                if (literals.Keys.Count > 0)
                {
                    // Every literal gets one Equivalencia for each loaded language, so every
                    // literal has the same number of equivalents.
                    foreach (string literalID in literals.Keys)
                    {
                        Literal lit = new Literal();
                        lit.ID=literalID;
                        ArrayList lEquivalents = new ArrayList();
                        foreach (string langID in hLanguages.Keys)
                        {
                            if (hLanguages.ContainsKey(langID))
                            {
                                Equivalencia eq = new Equivalencia();
                                eq.LangCode = langID;
                                // For example, if the ES file has "btnOk" but the EN file does
                                // not, btnOk gets an EN equivalent whose value is "undefined".
                                if (((Hashtable)hLanguages[langID]).ContainsKey(literalID))
                                {
                                    eq.Valor = ((Hashtable)hLanguages[langID])[literalID].ToString();
                                }
                                else
                                {
                                    eq.Valor = "undefined";
                                }
                                lEquivalents.Add(eq);

                            }
                        }
                        lit.Equivalencias=lEquivalents;
                        lLiterals.Add(lit);           
                    }
                    dicc.Literals=lLiterals;

                }
                // The default language is set to "en" whether or not an "en" file was loaded.
                dicc.DefaultLangCode="en";



             
            }

            // Stays null when no file loaded.
            return dicc;


        }

        /// <summary>
        /// Builds a dictionary from folder with Parse and saves it to filename, creating the target
        /// directory first. It returns false only when Parse returned null; exceptions thrown by
        /// Parse reach the caller.
        /// </summary>
        public static bool ParseToXML(string folder,string filename)
        {
            Diccionario dicc=null;

            dicc=Parse(folder);

            if(dicc!=null)
            {
                //Creamos el directorio si no existe
                if (!Directory.Exists(Path.GetDirectoryName(filename)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(filename));
                }

                dicc.Save(filename);

                
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes one file per available language as pathFolder\lang\prefix_lang.xml.
        /// </summary>
        public static bool GenerateXML(Diccionario dicc, string pathFolder, string prefixname)
        {
            // The literal IDs are collected once, so every language file lists the same IDs in the
            // same order and numbering.
            ArrayList aIDLiterals = new ArrayList();
            
          if (!Directory.Exists(pathFolder))
            {
                if (Directory.CreateDirectory(pathFolder) == null)
                {
                    return false;
                }
            }

            //Cargamos los ID de los literales
            foreach (Literal l in dicc.Literals)
            {
                aIDLiterals.Add(l.ID);
            }



            foreach (LanguageDescription li in dicc.AvailableLanguages)
            {
                if (!Directory.Exists(System.IO.Path.Combine(pathFolder, li.langCode)))
                {
                    Directory.CreateDirectory(System.IO.Path.Combine(pathFolder, li.langCode));

                }

                // SaveXMLFlash reads each text through dicc.Literal with no language argument, so
                // the language has to be selected on dicc before each file is written.
                dicc.SetLang(li.langCode);
                SaveXMLFlash(dicc, li.langCode, prefixname, System.IO.Path.Combine(System.IO.Path.Combine(pathFolder, li.langCode), string.Format("{0}_{1}.xml", prefixname, li.langCode)),aIDLiterals);

            }

            return true;
        }

        /// <summary>
        /// Writes one XLIFF 1.0 document as plain text lines, with a blank line after the XML
        /// declaration and after the root tag. Each ID becomes a trans-unit with a sequential id
        /// and the ID as resname. The resulting layout of declaration, xliff, file, header and body
        /// is the one LoadFile walks when reading. The method returns true once the writer is
        /// closed.
        /// </summary>
        static private bool SaveXMLFlash(Diccionario dicc, string langCode,string prefix,string filepath,ArrayList aIDLiterals)
        {
            int nLiteral=1;
            // The double-quote character is passed into the format strings to supply the attribute
            // quotes.
            char caracter = '"';


            StreamWriter dicFile = new StreamWriter(filepath);
            dicFile.WriteLine(String.Format("<?xml version={0}1.0{0} encoding={0}UTF-8{0}?>", caracter) + Environment.NewLine);
            dicFile.WriteLine(String.Format("<xliff version={1}1.0{1} xml:lang={1}{0}{1}>", langCode , caracter) + Environment.NewLine);
            // source-language is upper-cased while xml:lang keeps the given case; for example,
            // "es" gives xml:lang="es" and source-language="ES". The original attribute is the
            // prefix plus ".fla".
            dicFile.WriteLine(String.Format("<file datatype={1}plaintext{1} original={1}{0}.fla{1} source-language={1}{2}{1}>" , prefix ,caracter , langCode.ToUpper()));
            dicFile.WriteLine(String.Format("<header></header>" ));
            dicFile.WriteLine(String.Format("<body>" ));


            foreach(string sLit in aIDLiterals)
            {
                // Format D3 pads to at least three digits: 1 gives "001" and 42 gives "042", while
                // 1234 stays "1234".
                dicFile.WriteLine(String.Format("<trans-unit id={2}{0}{2} resname={2}{1}{2}>", nLiteral.ToString("D3") , sLit ,caracter));
                dicFile.WriteLine(String.Format("<source>{0}</source>" , dicc.Literal(sLit)));
                dicFile.WriteLine(String.Format("</trans-unit>"));
                nLiteral++;
            }
            
            dicFile.WriteLine(String.Format("</body>"));
            dicFile.WriteLine(String.Format("</file>"));
            dicFile.WriteLine(String.Format("</xliff>"));


            dicFile.Close();

            return true;
        }

        /// <summary>
        /// Loads the dictionary from fileName and delegates to the other overload; returns false
        /// without writing if the file does not exist.
        /// </summary>
        public static bool GenerateXML(string fileName, string pathFolder,string prefixname)
        {

            Diccionario dicc = new Diccionario();
            if (!File.Exists(fileName))
            {
                return false;
            }
            //Cargar el diccionario
            dicc.Load(fileName);
            return GenerateXML(dicc, pathFolder, prefixname);
        }




        /// <summary>
        /// Reads one XLIFF file into a table of resname to text. It returns null when the XML
        /// cannot be loaded. Any later error is swallowed as well, and the table is returned with
        /// whatever it held at that point.
        /// </summary>
        static private Hashtable LoadFile(string file)
        {
            Hashtable hash=null;
            XmlDocument xml = new XmlDocument();
            string literal = "";

            int nIni = 0;
            int nFin = 0;
            try
            {
            xml.Load(file);

            hash=	new Hashtable();

            // The walk goes from the first node (the declaration) to the root xliff element, then
            // to its first child (file), to that child's first child (header), and across to the
            // next sibling (body). If the layout differs and a step yields null, the exception is
            // caught and an empty table comes back.
            XmlNode nSubcat = xml.FirstChild;

            nSubcat=nSubcat.NextSibling;
            nSubcat=nSubcat.FirstChild;
            nSubcat=nSubcat.FirstChild;
            nSubcat=nSubcat.NextSibling;
            
            if(nSubcat!=null && nSubcat.ChildNodes!=null && nSubcat.ChildNodes.Count>0)
            {


                foreach (XmlNode xn in nSubcat.ChildNodes)
                {
                    literal = "";
                    if(xn.Name=="trans-unit")
                    {
                        literal = xn.OuterXml;

                        // The resname is cut from the raw OuterXml text. Take <trans-unit id="001"
                        // resname="btnOk"><source>: nIni skips "resname=" and the opening quote,
                        // nFin finds "<source", and the length drops the closing quote and '>' to
                        // leave btnOk. This needs resname to be the last attribute, directly
                        // followed by <source with no whitespace.
                        nIni = literal.IndexOf("resname=");
                        nIni += "resname=".Length + 1;
                        nFin = literal.IndexOf("<source", nIni);
                        literal = xn.OuterXml.Substring(nIni, nFin - nIni -2);

                        // When a resname repeats, the first occurrence is kept.
                        if (!hash.ContainsKey(literal))
                        {
                            // InnerText joins the text of all descendants, which for these units
                            // is the source text.
                            hash.Add(literal, xn.InnerText);
                        }
                    }
                }
            }
            }
            catch
            {
            }

			return hash;


        }

        /// <summary>
        /// Makes sure the output folder exists, builds the dictionary from the per-language
        /// subfolders, and saves it under pathFolderDiccionario. Returns false when nothing could
        /// be loaded.
        /// </summary>
        public static bool GenerateDiccionario(string pathFolderFlash, string prefix, string pathFolderDiccionario, string fileNameDiccionario)
        {
            Diccionario diccionario =null;
            if (!Directory.Exists(pathFolderDiccionario))
            {
                if (Directory.CreateDirectory(pathFolderDiccionario) == null)
                {
                    return false;
                }
            }
            diccionario=GenerateDiccionario(pathFolderFlash, prefix);

            if(diccionario==null)
            {
                return false;
            }
            

            diccionario.Save(System.IO.Path.Combine(pathFolderDiccionario, fileNameDiccionario));
            return true;

        }



        /// <summary>
        /// Merges files in the layout GenerateXML writes: each subdirectory of pathFolderFlash is
        /// named by a language code and holds prefix_code.xml. It returns null when the folder is
        /// missing, has no subfolders or nothing loads. Any exception also yields null instead of
        /// being thrown.
        /// </summary>
        public static Diccionario GenerateDiccionario(string pathFolderFlash, string prefix)
        {

            try
            {
               
            Diccionario dicc = null;
            string fileName = "";
            string[] filesXMLTemp = null;
            string[] Directories = null;
            string langCode = "";
            Hashtable hLanguages = new Hashtable();
            Hashtable literals = new Hashtable();
            Hashtable hash = null;

            if (!Directory.Exists(pathFolderFlash))
            {
                return null;
            }

            Directories = Directory.GetDirectories(pathFolderFlash);
                            
            if (Directories == null || Directories.Length == 0)
            {
                return null;
            }

            foreach (string dir in Directories)
            {
             

                // The code is the segment after the last backslash, so C:\flash\ES gives "ES";
                // this depends on Windows path separators.
                langCode= dir.Substring(dir.LastIndexOf("\\") +1);

                fileName = string.Format("{0}_{1}.xml", prefix, langCode);

                filesXMLTemp = Directory.GetFiles(dir, fileName);

                // Subfolders without exactly one matching file are skipped.
                if (filesXMLTemp != null && filesXMLTemp.Length == 1)
                {
                    hash = LoadFile(filesXMLTemp[0]);

                    if (hash != null)
                    {
                        hLanguages.Add(langCode, hash);
                        if (hash.Keys.Count > 0)
                        {
                            foreach (string sLiteral in hash.Keys)
                            {
                                if (!literals.ContainsKey(sLiteral))
                                {
                                    literals.Add(sLiteral, "undefined");
                                }

                            }
                        }

                    }
                }

            }


                //Cargar el diccionario

            if (hLanguages.Count > 0)
            {
                // Same merge as Parse: one LanguageDescription per loaded code, an "undefined"
                // value for keys a language lacks, and "en" as the default code.
                dicc = new Diccionario();
                ArrayList languages = new ArrayList();
                ArrayList lLiterals = new ArrayList();

                foreach (string langID in hLanguages.Keys)
                {
                    LanguageDescription lang = new LanguageDescription(langID, langID);
                    languages.Add(lang);
                }
                dicc.AvailableLanguages = (LanguageDescription[])languages.ToArray(typeof(LanguageDescription));

                //Traducciones
                if (literals.Keys.Count > 0)
                {
                    foreach (string literalID in literals.Keys)
                    {
                        Literal lit = new Literal();
                        lit.ID = literalID;
                        ArrayList lEquivalents = new ArrayList();
                        foreach (string langID in hLanguages.Keys)
                        {
                            if (hLanguages.ContainsKey(langID))
                            {
                                Equivalencia eq = new Equivalencia();
                                eq.LangCode = langID;
                                if (((Hashtable)hLanguages[langID]).ContainsKey(literalID))
                                {
                                    eq.Valor = ((Hashtable)hLanguages[langID])[literalID].ToString();
                                }
                                else
                                {
                                    eq.Valor = "undefined";
                                }
                                lEquivalents.Add(eq);

                            }
                        }
                        lit.Equivalencias = lEquivalents;
                        lLiterals.Add(lit);
                    }
                    dicc.Literals = lLiterals;

                }
                dicc.DefaultLangCode = "en";



              
            }

            return dicc;
            }
            catch
            {
                return null;
            }

        }




        /// <summary>
        /// Same output as GenerateXML, but it rejects a null dictionary and clears any existing
        /// target file first. It returns false at the first folder or delete failure, leaving the
        /// files of earlier languages already written.
        /// </summary>
        public static bool GenerateteXMlFlash(Diccionario dicc, string pathFolder, string prefixname)
        {
            string pathLang = "";
            string fileName = "";
            ArrayList aIDLiterals = new ArrayList();

            if (dicc == null)
            {
                return false;
            }

            if (!Directory.Exists(pathFolder))
            {
                if (Directory.CreateDirectory(pathFolder) == null)
                {
                    return false;
                }
            }

            //Cargamos los ID de los literales
            foreach (Literal l in dicc.Literals)
            {
                aIDLiterals.Add(l.ID);
            }



            foreach (LanguageDescription li in dicc.AvailableLanguages)
            {
                dicc.SetLang(li.langCode);

                //Comprobamos si existe el path o lo creamos
                pathLang = System.IO.Path.Combine(pathFolder, li.langCode);
                if (!Directory.Exists(pathLang))
                {
                    if (Directory.CreateDirectory(pathLang)== null)
                    {
                        return false;
                       
                    }
                    
                }

                //preparamos el nombre del fichero como corresponde.
                fileName = System.IO.Path.Combine(pathLang, string.Format("{0}_{1}.xml", prefixname, li.langCode));
                // If the old file still exists after the delete, the method returns false, and
                // later languages are not written.
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                    if (System.IO.File.Exists(fileName))
                    {
                        return false;
                    }
                }
                

                SaveXMLFlash(dicc, li.langCode, prefixname, fileName, aIDLiterals);


            }

            return true;
        }

        /// <summary>
        /// Loads the dictionary from pathFileDiccionario and delegates; returns false if that file
        /// does not exist.
        /// </summary>
        public static bool GenerateteXMlFlash(string pathFileDiccionario, string pathFolder, string prefixname)
        {

            Diccionario dicc = new Diccionario();
            if (!File.Exists(pathFileDiccionario))
            {
                return false;
            }
            //Cargar el diccionario
            dicc.Load(pathFileDiccionario);
            return GenerateteXMlFlash(dicc, pathFolder, prefixname);
        }







    }


}
