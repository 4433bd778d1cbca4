/*
 * Writes settings under a current-user registry key and checks that the Rejestry readers return
 * them, or fall back to defaults when the key is gone.
 */
using Microsoft.Win32;
using Xunit;

namespace DaneKolDoZestBlok.Tests
{
    // One class, so the tests that share the registry key run one after another.
    public class RejestryTests
    {
        /// <summary>
        /// The readers must use this exact key for these tests to hold.
        /// </summary>
        const string Klucz = "SOFTWARE\\CAD_ZestawienieBlokow\\Dane";

        [Fact]
        public void ReadsSavedSettings()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Klucz))
            {
                key.SetValue("sciezkaDoPliku", "/tmp/kolumny.xml");
                key.SetValue("nazwaKolumny", "Kol3");
                key.SetValue("oknoTop", "120");
                // oknoLeft is stored as an integer value and oknoTop as a string, so the window
                // readers must accept both forms.
                key.SetValue("oknoLeft", 45);
            }
            Assert.Equal("/tmp/kolumny.xml", Rejestry.CzytajSciezkeDoPlikuWRejestrach());
            Assert.Equal("Kol3", Rejestry.CzytajNAzweKolumnyWRejestrach());
            Assert.Equal(120, Rejestry.CzytajOKNOTopWRejestrach());
            Assert.Equal(45, Rejestry.CzytajOKNOLeftWRejestrach());
        }

        [Fact]
        public void MissingSettingsGiveDefaults()
        {
            // false means no exception is thrown if the key is already absent.
            Registry.CurrentUser.DeleteSubKeyTree(Klucz, false);
            Assert.Equal("", Rejestry.CzytajSciezkeDoPlikuWRejestrach());
            Assert.Equal("Kol1", Rejestry.CzytajNAzweKolumnyWRejestrach());
            Assert.Equal(0, Rejestry.CzytajOKNOTopWRejestrach());
            Assert.Equal(0, Rejestry.CzytajOKNOLeftWRejestrach());
        }
    }
}
