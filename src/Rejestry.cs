/*
 * Reads saved values from one registry key under the current user: a file path, a column name and
 * a window's top and left positions. Each method opens the key with CreateSubKey, which creates it
 * when missing. It then reads one named value with a fallback, closes the key and returns the
 * result.
 */
using Microsoft.Win32;
using System;

namespace DaneKolDoZestBlok
{
    public static class Rejestry
    {
        public static string CzytajSciezkeDoPlikuWRejestrach()
        {
            string wPlik = "";
            string DomyslnySciezekDoPliku1 = "SOFTWARE\\CAD_ZestawienieBlokow\\Dane";
            RegistryKey RegKey1 = Registry.CurrentUser.CreateSubKey(DomyslnySciezekDoPliku1);
            if (RegKey1 != null)
            {
                wPlik = RegKey1.GetValue("sciezkaDoPliku", "").ToString();
            }
            RegKey1.Close();
            return wPlik;
        }

        public static string CzytajNAzweKolumnyWRejestrach()
        {
            string nazwaKolumny = "";
            string _DomyslnySciezekDoPliku = "SOFTWARE\\CAD_ZestawienieBlokow\\Dane";
            RegistryKey RegKey = Registry.CurrentUser.CreateSubKey(_DomyslnySciezekDoPliku);
            if (RegKey != null)
            {
                // When the value is absent the name falls back to "Kol1", while the file path
                // falls back to an empty string.
                nazwaKolumny = RegKey.GetValue("nazwaKolumny", "Kol1").ToString();
            }
            RegKey.Close();
            return nazwaKolumny;
        }
        public static double CzytajOKNOTopWRejestrach()
        {
            double k = 0;
            string _DomyslnySciezekDoPliku = "SOFTWARE\\CAD_ZestawienieBlokow\\Dane";
            RegistryKey RegKey = Registry.CurrentUser.CreateSubKey(_DomyslnySciezekDoPliku);
            if (RegKey != null)
            {
                k = Convert.ToDouble(RegKey.GetValue("oknoTop", "0").ToString());
            }
            RegKey.Close();
            return k;
        }
        public static double CzytajOKNOLeftWRejestrach()
        {
            double k = 0;
            string _DomyslnySciezekDoPliku = "SOFTWARE\\CAD_ZestawienieBlokow\\Dane";
            RegistryKey RegKey = Registry.CurrentUser.CreateSubKey(_DomyslnySciezekDoPliku);
            if (RegKey != null)
            {
                k = Convert.ToDouble(RegKey.GetValue("oknoLeft", "0").ToString());
            }
            RegKey.Close();
            return k;
        }
    }
}
