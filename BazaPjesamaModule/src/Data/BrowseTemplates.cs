/*
 * Four grid layouts, one per browse list, each giving the SQL that fills the grid, the key column
 * that identifies a row and the columns a search looks in. The search column names match the
 * aliases in the SELECT, such as [Izvođač] or [Kataloški broj], so they name result columns rather
 * than table columns, and renaming an alias means changing both places.
 */
using System;
using BelveTro.Common.UI;

namespace BazaPjesamaModule.Data
{
    /// <summary>
    /// Browse list of songs; Trajanje is in milliseconds and the controller formats it.
    /// </summary>
    public class BrowseDjelaTemplate : IAsyncGridLayout
    {
        public string SelectCommand
        {
            get
            {
                // The LEFT JOIN keeps songs without an album in the list, with an empty Album
                // column.
                return "SELECT d.DjeloID, d.NazivDjela AS [Naziv djela], d.Izvodjac AS [Izvođač], " +
                    "i.Naziv AS Album, d.Trajanje FROM quadero_DJELA d " +
                    "LEFT JOIN quadero_IZDANJA i ON i.IzdanjeID = d.IzdanjeID";
            }
        }

        public string IDColumn
        {
            get { return "DjeloID"; }
        }

        public string[] SearchColumns
        {
            get { return new string[] { "Naziv djela", "Izvođač", "Album" }; }
        }
    }

    public class BrowseAlbumiTemplate : IAsyncGridLayout
    {
        public string SelectCommand
        {
            get
            {
                // Albums without a publisher still appear, with an empty Izdavač.
                return "SELECT i.IzdanjeID, i.Naziv, z.Naziv AS [Izdavač], i.GodinaIzdanja AS Godina, " +
                    "i.KataloskiBroj AS [Kataloški broj] FROM quadero_IZDANJA i " +
                    "LEFT JOIN quadero_IZDAVACI z ON z.IzdavacID = i.IzdavacID";
            }
        }

        public string IDColumn
        {
            get { return "IzdanjeID"; }
        }

        public string[] SearchColumns
        {
            get { return new string[] { "Naziv", "Izdavač", "Kataloški broj" }; }
        }
    }

    public class BrowseSubjektiTemplate : IAsyncGridLayout
    {
        public string SelectCommand
        {
            get
            {
                // The person's role is joined through the Svojstvo column, which holds a
                // SvojstvoID; persons with no role keep an empty Svojstvo.
                return "SELECT s.SubjektID, s.Prezime, s.Ime, s.UmjetnickoIme AS [Umjetničko ime], " +
                    "v.NazivSvojstva AS Svojstvo FROM quadero_SUBJEKTI s " +
                    "LEFT JOIN quadero_SVOJSTVA v ON v.SvojstvoID = s.Svojstvo";
            }
        }

        public string IDColumn
        {
            get { return "SubjektID"; }
        }

        public string[] SearchColumns
        {
            get { return new string[] { "Prezime", "Ime", "Umjetničko ime" }; }
        }
    }

    public class BrowseIzdavaciTemplate : IAsyncGridLayout
    {
        public string SelectCommand
        {
            // Publishers need no join; Naziv and Adresa are shown and searched as stored.
            get { return "SELECT IzdavacID, Naziv, Adresa FROM quadero_IZDAVACI"; }
        }

        public string IDColumn
        {
            get { return "IzdavacID"; }
        }

        public string[] SearchColumns
        {
            get { return new string[] { "Naziv", "Adresa" }; }
        }
    }
}
