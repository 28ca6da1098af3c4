/*
 * Turns a filled FireStatExportDS into an XML document whose root is prijavaPrograma.
 * ExportDataToQuadero stores the DataSet and the document in static fields shared by all helpers.
 * It then runs CreateXmlDocument, CreateBasic and CreatePeriod in that order, because the later
 * steps append to the root the first one creates. They also read rows the DataSet must already
 * hold: Postaja.Rows[0] and Period.Rows[0]. CreatePeriod writes one emisija per show that has
 * airings, and inside it one emitiranjeDjela per distinct work with its izvodenje entries.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace IxnoDex
{
    public class QuaderoExport
    {
        /// <summary>
        /// These fields are static, so one export's document, root and DataSet are shared by every
        /// helper. Each new ExportDataToQuadero call replaces all three.
        /// </summary>
        static XmlDocument doc;
        static XmlElement root;
        static FireStatExportDS dsFireStat;

        public QuaderoExport()
        {
        }

        public static XmlDocument ExportDataToQuadero(FireStatExportDS FireStat)
        {
            dsFireStat = FireStat;

            //stvaranje dokumenta
            CreateXmlDocument();

            //stvaranje specifikacija,aplikacija,baze
            CreateBasic();

            //stvaranje period elementa koji sadrži sve ostale
            if (!CreatePeriod())
                doc = null;

            // Null when CreatePeriod found no show in the period; otherwise the document with
            // every element appended.
            return doc;
        }

        private static void CreateXmlDocument()
        {
            doc = new XmlDocument();
            // Writes the XML declaration as a processing instruction placed before the root
            // element.
            XmlProcessingInstruction pi = doc.CreateProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
            doc.AppendChild(pi);
            root = doc.CreateElement("prijavaPrograma");
            // The "s" format gives yyyy-MM-ddTHH:mm:ss. Splitting on 'T' keeps only the yyyy-MM-dd
            // part.
            InsertAttribute(root, "datumIzrade", DateTime.Now.ToString("s").Split('T')[0]);
            doc.AppendChild(root);
        }

        private static void CreateBasic()
        {
            //specifikacija
            XmlElement eSpecifikacija = doc.CreateElement("specifikacija");
            InsertAttribute(eSpecifikacija, "verzija", "1.0");
            root.AppendChild(eSpecifikacija);

            //aplikacija
            XmlElement eAplikacija = doc.CreateElement("aplikacija");
            InsertTextNode(eAplikacija, "naziv", "FireStat");
            InsertTextNode(eAplikacija, "verzija", "1.0");
            InsertTextNode(eAplikacija, "proizvodac", "BelveTro");
            root.AppendChild(eAplikacija);

            //baza podataka
            XmlElement eBaza = doc.CreateElement("bazaPodataka");
            InsertTextNode(eBaza, "naziv", "MS SQL");
            InsertTextNode(eBaza, "verzija", "2000 SP3");
            InsertTextNode(eBaza, "proizvodac", "Microsoft");
            root.AppendChild(eBaza);

            // Needs the Postaja row added by DataAccess.GetDataForQUADEROExport; an empty table
            // throws here.
            FireStatExportDS.PostajaRow pr = (FireStatExportDS.PostajaRow)dsFireStat.Postaja.Rows[0];

            //postaja
            XmlElement ePostaja = doc.CreateElement("postaja");
            InsertTextNode(ePostaja, "naziv", pr.Naziv);
            InsertTextNode(ePostaja, "nazivPravneOsobe", pr.PravnaOsoba);
            InsertTextNode(ePostaja, "adresa", pr.Adresa);
            InsertTextNode(ePostaja, "prijavitelj", pr.Prijavitelj);
            InsertTextNode(ePostaja, "napomena", pr.Napomena);
            root.AppendChild(ePostaja);
        }

        private static bool CreatePeriod()
        {
            // Reads the single period row whose ID GetEmisije stamped into every show.
            FireStatExportDS.PeriodRow pr = (FireStatExportDS.PeriodRow)dsFireStat.Period.Rows[0];
            XmlElement ePeriod = doc.CreateElement("period");
            root.AppendChild(ePeriod);
            InsertAttribute(ePeriod, "datumOd", pr.Pocetak.ToString("s").Split('T')[0]);
            InsertAttribute(ePeriod, "datumDo", pr.Zavrsetak.ToString("s").Split('T')[0]);

            // When no show carries this period's ID there is nothing to report, and the caller
            // discards the document.
            if (dsFireStat.Emisije.Select("PeriodID = " + pr.PeriodID).Length == 0)
            {
                return false;
            }
            else
            {
                foreach (FireStatExportDS.EmisijeRow er in dsFireStat.Emisije.Select("PeriodID = " + pr.PeriodID))
                {
                    // A show with no airings in Djela_Emisije produces no emisija element at all.
                    if (dsFireStat.Djela_Emisije.Select("EmisijaID = " + er.EmisijaID).Length == 0)
                        continue;

                    XmlElement eEmisija = doc.CreateElement("emisija");
                    ePeriod.AppendChild(eEmisija);

                    XmlElement eOpisEmisije = doc.CreateElement("opisEmisije");
                    eEmisija.AppendChild(eOpisEmisije);
                    CreateOpisEmisije(er, eOpisEmisije);

                    // One emitiranjeDjela is produced per work. CreateIzvodjenja selects
                    // every airing of the same work in the show, so a work aired twice produces
                    // one entry listing both airings.
                    List<int> obradenaDjela = new List<int>();
                    foreach (FireStatExportDS.Djela_EmisijeRow djr in dsFireStat.Djela_Emisije.Select("EmisijaID = " + er.EmisijaID))
                    {
                        // Skips a DjeloID already written for this show. Example: airings of works
                        // 7, 9, 7 produce entries for 7 and 9 only, and work 7 lists two izvodenje
                        // elements.
                        if (obradenaDjela.Contains(djr.DjeloID))
                            continue;
                        obradenaDjela.Add(djr.DjeloID);
                        XmlElement eEmitiranjeDjela = doc.CreateElement("emitiranjeDjela");
                        eEmisija.AppendChild(eEmitiranjeDjela);
                        XmlElement eDjelo = doc.CreateElement("djelo");
                        eEmitiranjeDjela.AppendChild(eDjelo);

                        CreateDjelo(djr.DjeloID, eDjelo);

                        CreateIzvodjenja(djr.EmisijaID, djr.DjeloID, eEmitiranjeDjela);
                    }
                }

                return true;
            }
        }

        private static void CreateDjelo(int DjeloID, XmlElement eDjelo)
        {
            FireStatExportDS.DjelaRow dr = dsFireStat.Djela.FindByDjeloID(DjeloID);
            // Trajanje is in milliseconds. Example: 185000 becomes 3 minutes 5 seconds, written as
            // PT0H3M5S.
            TimeSpan TS = new TimeSpan(0, 0, 0, 0, dr.Trajanje);
            InsertAttribute(eDjelo, "trajanje", GetTrajanje(TS));
            // A null genre is written as POP.
            if (!dr.IsZanrNull())
                InsertAttribute(eDjelo, "zanr", dr.Zanr);
            else
                InsertAttribute(eDjelo, "zanr", "POP");

            //Index djela
            if (dr.IsQuaderoIDNull())
                CreateIndex(eDjelo, "indexDjela", dr.DjeloID, 1f, 1);
            else
                CreateIndex(eDjelo, "indexDjela", dr.QuaderoID, 1f, 2);

            //ISWC djela
            if (!dr.IsISWCNull())
                InsertTextNode(eDjelo, "iswc", dr.ISWC);

            //Naziv djela
            CreateNaziv(eDjelo, dr.NazivDjela, "naslov");

            //Subjekti vezani za djelo
            foreach (FireStatExportDS.Subjekti_DjelaRow sdr in dsFireStat.Subjekti_Djela.Select("DjeloID = " + DjeloID))
                CreateSubjekt(sdr.SubjektiRow, eDjelo, "subjekt", sdr.SvojstvaRow.Kod.ToString());

            // The izdanje element is written only when the work has an IzdanjeID.
            if (!dr.IsIzdanjeIDNull())
                CreateIzdanje(dr.IzdanjaRow, eDjelo);
        }

        private static void CreateIzvodjenja(int EmisijaID, int DjeloID, XmlElement eEmitiranjeDjela)
        {
            foreach (FireStatExportDS.Djela_EmisijeRow djr in dsFireStat.Djela_Emisije.Select("EmisijaID = " + EmisijaID + " AND DjeloID = " + DjeloID))
            {
                XmlElement eIzvodenje = doc.CreateElement("izvodenje");
                eEmitiranjeDjela.AppendChild(eIzvodenje);

                InsertAttribute(eIzvodenje, "oblik", "GB");

                TimeSpan TS;
                // An airing shorter than one second is written as one second. Example: 400 ms
                // gives PT0H0M1S, while 185000 ms gives PT0H3M5S.
                if (djr.Trajanje >= 1000)
                    TS = new TimeSpan(0, 0, 0, 0, djr.Trajanje);
                else
                    TS = new TimeSpan(0, 0, 0, 1, 0);

                InsertAttribute(eIzvodenje, "trajanje", GetTrajanje(TS));
                // vrijeme keeps both date and time in the sortable "s" form.
                InsertAttribute(eIzvodenje, "vrijeme", djr.Pocetak.ToString("s"));
            }
        }

        private static void CreateOpisEmisije(FireStatExportDS.EmisijeRow er, XmlElement eOpisEmisije)
        {
            CreateIndex(eOpisEmisije, "indexEmisije", er.EmisijaID, 1f, 1);
            CreateNaziv(eOpisEmisije, er.Naziv, "naziv");
            // bool.ToString gives "True" or "False"; lowering gives the XML boolean spelling
            // "true" or "false".
            InsertTextNode(eOpisEmisije, "domaca", er.Domaca.ToString().ToLower());
            InsertTextNode(eOpisEmisije, "pocetak", er.Pocetak.ToString("s"));

            // Show length is the end time minus the start time, formatted like the other
            // durations.
            TimeSpan TS = er.Zavrsetak.Subtract(er.Pocetak);
            InsertTextNode(eOpisEmisije, "trajanje", GetTrajanje(TS));
            InsertTextNode(eOpisEmisije, "opis", er.Naziv.ToString());
            // Editor and chief editor come from two separate relations to Subjekti. Null is passed
            // for svojstvo, so they carry no svojstvo attribute.
            if (!er.IsUrednikIDNull())
                CreateSubjekt(er.SubjektiRowBySUBJEKTIEMISIJE, eOpisEmisije, "urednik", null);
            if (!er.IsGlavniUrednikIDNull())
                CreateSubjekt(er.SubjektiRowBySUBJEKTIEMISIJE1, eOpisEmisije, "glavniUrednik", null);
        }

        /// <summary>
        /// Builds a duration in ISO 8601 style from the hour, minute and second parts, with no
        /// padding. Example: 1 h 2 min 5 s gives PT1H2M5S.
        /// </summary>
        private static string GetTrajanje(TimeSpan trajanje)
        {
            string v = "PT";
            v += trajanje.Hours + "H";
            v += trajanje.Minutes + "M";
            v += trajanje.Seconds + "S";
            return v;

        }

        private static void CreateIndex(XmlElement e, string Name, int IndexValue, float IndexVersion, byte IndexBase)
        {
            XmlElement IndexElement = doc.CreateElement(Name);
            e.AppendChild(IndexElement);
            InsertAttribute(IndexElement, "indexValue", IndexValue.ToString());
            // 1f prints as "1", and the byte base prints as "1" or "2".
            InsertAttribute(IndexElement, "indexVersion", IndexVersion.ToString());
            InsertAttribute(IndexElement, "indexBase", IndexBase.ToString());
        }
        private static void CreateNaziv(XmlElement e, string Value, string Name)
        {
            XmlElement NazivElement = doc.CreateElement(Name);
            e.AppendChild(NazivElement);
            NazivElement.AppendChild(doc.CreateTextNode(Value));
            // Every title is marked with tip OT and jezik hr.
            InsertAttribute(NazivElement, "tip", "OT");
            InsertAttribute(NazivElement, "jezik", "hr");
        }

        private static void CreateSubjekt(FireStatExportDS.SubjektiRow sr, XmlElement e, string Name, string Svojstvo)
        {
            XmlElement eSubjekt = doc.CreateElement(Name);
            e.AppendChild(eSubjekt);
            if (sr.IsQuaderoIDNull())
                CreateIndex(eSubjekt, "indexSubjekta", sr.SubjektID, 1f, 1);
            else
                CreateIndex(eSubjekt, "indexSubjekta", sr.QuaderoID, 1f, 2);
            if (!sr.IsPrezimeNull())
                CreatePrezime(sr, eSubjekt);
            if (!sr.IsImeNull())
                CreateIme(sr, eSubjekt);
            if (!sr.IsImeInicijalNull())
            {
                // A blank stored initial falls back to the first letter of Ime. An empty Ime
                // writes no imeInicijal.
                if (sr.ImeInicijal.Trim() == "")
                {
                    if (sr.Ime.Length > 0)
                        InsertTextNode(eSubjekt, "imeInicijal", sr.Ime[0].ToString());
                }
                else
                {
                    InsertTextNode(eSubjekt, "imeInicijal", sr.ImeInicijal);
                }
            }
            if (!sr.IsUmjetnickoImeNull())
                InsertTextNode(eSubjekt, "umjetnickoIme", sr.UmjetnickoIme);
            // Editors pass null, so only the people linked to works get a svojstvo attribute.
            if (Svojstvo != null)
                InsertAttribute(eSubjekt, "svojstvo", Svojstvo);
        }

        private static void CreateIme(FireStatExportDS.SubjektiRow dr, XmlElement eSubjekt)
        {
            XmlElement eIme = doc.CreateElement("ime");
            eSubjekt.AppendChild(eIme);
            eIme.AppendChild(doc.CreateTextNode(dr.Ime));
            // Without a stored initial, the first letter of the name is used. An empty name leaves
            // out the attribute.
            if (dr.IsImeInicijalNull())
            {
                if (dr.Ime.Length > 0)
                    InsertAttribute(eIme, "inicijal", dr.Ime[0].ToString());
            }
            else
            {
                InsertAttribute(eIme, "inicijal", dr.ImeInicijal);
            }
        }

        private static void CreatePrezime(FireStatExportDS.SubjektiRow dr, XmlElement eSubjekt)
        {
            XmlElement ePrezime = doc.CreateElement("prezime");
            eSubjekt.AppendChild(ePrezime);
            ePrezime.AppendChild(doc.CreateTextNode(dr.Prezime));
            // Same fallback as for the first name: the first letter of the surname is used when no
            // stored initial exists.
            if (dr.IsPrezimeIncijalNull())
            {
                if (dr.Prezime.Length > 0)
                    InsertAttribute(ePrezime, "inicijal", dr.Prezime[0].ToString());
            }
            else
            {
                InsertAttribute(ePrezime, "inicijal", dr.PrezimeIncijal);
            }
        }

        private static void CreateIzdanje(FireStatExportDS.IzdanjaRow dr, XmlElement eDjelo)
        {
            XmlElement eIzdanje = doc.CreateElement("izdanje");
            eDjelo.AppendChild(eIzdanje);

            InsertTextNode(eIzdanje, "naziv", dr.Naziv);

            if (!dr.IsKataloskiBrojNull())
                InsertTextNode(eIzdanje, "kataloskiBroj", dr.KataloskiBroj);

            // izdavac is written only when the edition links to a publisher and that publisher has
            // a name.
            if (!dr.IsIzdavacIDNull() && !dr.IzdavaciRow.IsNazivNull())
                InsertTextNode(eIzdanje, "izdavac", dr.IzdavaciRow.Naziv);

            if (!dr.IsISRCNull())
                InsertTextNode(eIzdanje, "ISRC", dr.ISRC);

        }

        private static void InsertTextNode(XmlElement xe, string Name, string Value)
        {
            // Returning on null lets callers pass optional values straight through; a null value
            // adds no element.
            if (Name == null || Value == null)
                return;

            XmlNode n = doc.CreateElement(Name);
            n.AppendChild(doc.CreateTextNode(Value));
            xe.AppendChild(n);
        }

        private static void InsertAttribute(XmlElement xe, string Name, string Value)
        {
            // A null value adds no attribute, matching InsertTextNode.
            if (Name == null || Value == null)
                return;

            	XmlAttribute a = doc.CreateAttribute(Name);
            	a.Value = Value;
            	xe.Attributes.Append(a);
	}
    }
}
