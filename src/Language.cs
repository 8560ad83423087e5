/*
 * Supplies the program's user-facing texts in German or English, chosen by one shared static
 * language flag. The flag is stored as the integer 0 or 1, so it can index the second dimension of
 * the two-dimensional tables directly. In those tables column 0 holds German and column 1 holds
 * English. Every getter checks the flag when it is read, so changing the language affects the next
 * lookup without any reload.
 */
using System;
using System.Windows.Forms;

namespace Curelog_Viewer
{
    static class Language
    {
        /// <summary>
        /// Starts at 0, so texts are German until isEnglisch is set to true. The setter only ever
        /// stores 0 or 1, which keeps this a valid column index for ErrorArray.
        /// </summary>
        static int isenglisch = 0;

        public static bool isEnglisch
        {
            set
            { isenglisch = (value == true ? 1 : 0); }
            get
            {
                if (isenglisch == 1) return true;
                return false;
            }
        }

        public static string MeasSumm
        {
            get
            {
                if (isEnglisch) return "Total";
                return "Gesamt";
            }
        }

        /// <summary>
        /// Reads row errorindex in the column of the current language. For example, index 2 with
        /// English active returns the "No device found!" text. ErrorArray has 17 rows, so only
        /// indices 0 to 16 are valid; any other index throws IndexOutOfRangeException.
        /// </summary>
        public static string getError(int errorindex)
        {
            return ErrorArray[errorindex, isenglisch];
        }

        /// <summary>
        /// Some entries contain a semicolon between two parts, and they are returned unsplit.
        /// Entries 0, 3, 11 and 13 end with a space, so text placed after them stays separated.
        /// </summary>
        static string[,] ErrorArray = new string[,] {{"Fehler ", "Error "},
                                                     {"Es ist ein Kommunikationsfehler aufgetreten. Die Verbindung zum Gerät wurde getrent. ; Kommunikationsfehler", "A communication error has occurred. The connection to the device has been disconnected.; communication error"},
                                                     {"Kein Gerät gefunden! Sicherstellen ob das Gerät angeschaltet und verbunden ist.", "No device found! Make sure that the device is switched on and connected."},
                                                     {"Fehler beim ; Befehl ", "Error with the ; command "},
                                                     {"Fehler beim Verbinden des Com-Ports.", "Error while connecting the Com port."},
                                                     {"Fehler beim Laden der Einstellungen. ; Kommunikationsfehler", "Error while loading the settings. ; communication error"},
                                                     {"Com Verbindung ist Getrennt! ; Verbindungsfehler", "Com connection is disconnected; Connection error"},
                                                     {"Keine gültige Eingabe.", "No valid entry."},
                                                     {"Fehler beim laden der Referenz.", "Error while loading the reference."},
                                                     {"Fehler beim Speichern des Referenz.", "Error when saving the reference."},
                                                     {"Fehler beim Löschen des Referenz.", "Error while deleting the reference."},
                                                     {"Fehler beim laden der Messung ", "Error while loading the measurement "},
                                                     {"Fehler beim Einstellen der Achsenwerte.", "Error while setting the axis values."},
                                                     {"Messdatum fehlerhaft, Messung ", "Measuring date incorrect, measurement "},
                                                     {"Keine gültige Eingabe. Messtrigger muss kleiner den Messbereich sein.", "No valid entry. Measuring trigger must be smaller than the measuring range."},
                                                     {"Curelog kennte nicht ordnungsgemäß getrennt werden", "Curelog could not be disconnected properly"},
                                                     {"Achtung, alle vorhandenen Messungen werden gelöscht!", "Warning, all existing measurements will be deleted!"}};


        #region
        public static string Meldung1
        {
            get
            {
                if (isenglisch == 1) return "Search and connect LUX pad ...";
                return "Suche und Verbinde LUX-Pad...";
            }
        }
        
        public static string Meldung2
        {
            get
            {
                if (isenglisch == 1) return "LUX pad connect";
                return "LUX-Pad Verbunden";
            }
        }
        
        public static string Vorgang1
        {
            get
            {
                if (isenglisch == 1) return "Load saved measurement!";
                return "Messungen werden geladen!";
            }
        }

        /// <summary>
        /// Builds a new array on each read, with the same five positions in both languages:
        /// connect, disconnect, connected, not connected and refresh. The status labels are padded
        /// to 15 characters each: "   connected   " has 3 + 9 + 3 characters, and " not connected "
        /// has 1 + 13 + 1.
        /// </summary>
        public static string[] getConnenctButtonText
        {
            get
            {
                if(isEnglisch) return new string[] {"Connect", "Disconnect", "   connected   ", " not connected ", "Refresh"};
                return new string[] {"Verbinden", "Trennen", "   Verbunden   ", "nicht Verbunden", "Aktualisierung"};
            }
        }

        public static string[] getInfoText
        {
            get
            {
                // Both arrays list the same twelve labels in the same order, so an index gives the
                // matching label in either language. "Software: ", "Firmware: ", "Akku: " and
                // "SPS: " are the same in both.
                if(isEnglisch) return new string[] {"Software: ", "Firmware: ", "Serial number: ", "Type number: ", "Number of channels: ", 
                    "Channel ", "Measuring range: ", "Akku: ", "Free storage: ", "Number of measure.: ", "SPS: ", "Measurement trigger: "};
                return new string[] {"Software: ", "Firmware: ", "Seriennummer: ", "Typennummer: ", "Anzahl der Kanäle: ", "Kanal ", "Messbereich: ", "Akku: ", "Freier Speicher: ", "Anzahl der Messungen: ",
                    "SPS: ", "Messtrigger: "};
            }
        }
        #endregion

        /// <summary>
        /// Uses the same column order as ErrorArray, with German first, so isenglisch can index it.
        /// Its four rows repeat the first four texts of getConnenctButtonText.
        /// </summary>
        public static string[,] GuiTexteForm1 = new string[,] {{"Verbinden","Connect" },
                                                               {"Trennen","Disconnect" },
                                                               {"   Verbunden   ","   connected   " },
                                                               {"nicht Verbunden"," not connected "}};

        
    }
}
