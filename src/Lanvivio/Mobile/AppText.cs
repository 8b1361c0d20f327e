/*
 * Maps application text to English through table lookups and phrase substitution. English first
 * tries a whole-text match in the built-in Exact table and then in the table supplied through
 * Register. If neither matches, it swaps every DataSegments match for a numbered marker and hands
 * the masked text to EnglishProse. EnglishProse runs a fixed sequence of phrase passes and, for
 * multi-line text, one more whole-line pass; English then puts the masked runs back in their
 * original order. The registered table is the only state that changes after the type is
 * initialised, and each Register call replaces it outright. Text that matches nothing comes back
 * with its characters unchanged.
 */
using System.Text.RegularExpressions;
using App.Text;

namespace Lanvivio.Mobile;

/// <summary>
/// Stateless apart from static fields, which the runtime initialises in the order they appear in
/// the class body before the first static member is used. Exact, Replacements and additional are
/// set up before Extended, and ParseExtended reads none of them. If a StringTable accessor throws
/// while these initialisers run, the type initialiser fails and every later call into the class
/// throws a TypeInitializationException. After initialisation only Register writes state. English
/// and its helpers read the tables and never change them, so lookups never change their contents.
/// </summary>
internal static class AppText
{
    /// <summary>
    /// This concatenation of constant literals is itself a compile-time constant and is the key of
    /// the first Exact entry. The lookup is ordinal and covers the whole string, so a message built
    /// elsewhere must match it exactly, including every space, period and the number words. A
    /// message that differs in any way misses this entry and goes through the masking and phrase
    /// passes instead. English looks this key up on the raw input before masking, so the whole text
    /// matches no matter what DataSegments would mask inside it.
    /// </summary>
    private const string Cp34EepromCompletedPolish =
        "EDC16CP34: zapis EEPROM zakończony. Wyłącz zasilanie ECU na 10 sekund i włącz je ponownie. " +
        "Po uruchomieniu ECU pozostaw je włączone i stabilnie zasilane przez 10 minut. W tym czasie " +
        "nie wyłączaj zasilania ani nie wykonuj odczytu lub zapisu. Silnik pozostaw wyłączony.";

    /// <summary>
    /// The English value returned for the Polish constant above. An Exact hit returns the value
    /// straight away, so this text is not masked, not run through Extended or Replacements, and not
    /// split into lines. Any edit here therefore reaches the user word for word. To keep the pair
    /// in sync, change the Polish key in the same way as the message the code actually produces.
    /// </summary>
    private const string Cp34EepromCompletedEnglish =
        "EDC16CP34: EEPROM write completed. Turn off ECU power for 10 seconds, then turn it on again. " +
        "Once the ECU has started, keep it on with stable power for 10 minutes. During this time, do " +
        "not turn off the power or perform any reads or writes. Keep the engine off.";

    /// <summary>
    /// Holds one pair per line, with the Polish text on the left of a vertical bar and the English
    /// on the right, and each line ending in \n. Several entries contain \\n, which in C# is a
    /// backslash followed by the letter n and not a line break, so each of those entries stays on
    /// one line of the list. Because lines are split on the bar, neither side may contain a bar of
    /// its own without shifting the split point. Some lines are fragments such as "zadano" or
    /// "odpowiedź" rather than whole sentences.
    /// </summary>
    private const string ExtendedSource =
        "K-Line: odczyt aktywny. | K-Line: read active.\n" +
        "K-Line: połączenie przerwane. | K-Line: connection interrupted.\n" +
        "CAN: połączenie aktywne. | CAN: connection active.\n" +
        "HEX: sprawdź tryb kabla przed operacją K-Line. | HEX: check cable mode before a K-Line operation.\n" +
        "KWP: odpowiedź w toku. | KWP: response pending.\n" +
        "EDC15: uzgodniono prędkość komunikacji. | EDC15: communication speed negotiated.\n" +
        "EDC15 Multimap: plik wynikowy zweryfikowano. | EDC15 Multimap: output file verified.\n" +
        "EDC15 Multimap: plik wynikowy dla profilu | EDC15 Multimap: output file for profile\n" +
        "EDC15 Multimap: niezgodny układ identyfikacji w bloku Flash. | EDC15 Multimap: incompatible identification layout in the Flash block.\n" +
        "EDC15 Multimap: profil potwierdzony w samochodzie. | EDC15 Multimap: profile verified in the vehicle.\n" +
        "EDC15 Multimap: plik zweryfikowano; wymaga testu w docelowym ECU. | EDC15 Multimap: file verified; testing in the target ECU is required.\n" +
        "EDC15 Multimap: profil | EDC15 Multimap: profile\n" +
        "ma nieprawidłowy układ bloków. | has an invalid block layout.\n" +
        "suma kontrolna bloku Flash jest nieprawidlowa | Flash block checksum is invalid\n" +
        "suma kontrolna bloku Flash jest nieprawidłowa | Flash block checksum is invalid\n" +
        "fabryczna procedura synchronizacji kodowania EEPROM | factory EEPROM coding synchronisation procedure\n" +
        "EDC15 Multimap: nie mozna bezpiecznie wyznaczyc wejsc sterowania w tym pliku. | EDC15 Multimap: control inputs cannot be safely determined for this file.\n" +
        "Anulowano przed zapisem. | Cancelled before programming.\n" +
        "EDC15: plik zmienił się po potwierdzeniu. Wybierz go ponownie. | EDC15: the file changed after approval. Select it again.\n" +
        "EDC15: weryfikacja zapisanego pliku nie powiodła się. | EDC15: saved file verification failed.\n" +
        "EDC15: przerwano przygotowanie pliku. Oryginał: | EDC15: file preparation interrupted. Original:\n" +
        "EDC15: nierozpoznany układ checksum; plik nie został zmieniony. | EDC15: unrecognised checksum layout; the file was not changed.\n" +
        "Ten wariant EEPROM nie jest obsługiwany do edycji. Nie oznacza to uszkodzenia pliku. Oryginał bez zmian. | This EEPROM variant cannot be edited. This does not mean the file is damaged. The original is unchanged.\n" +
        "ME7.1 Flash: C5 verify po zapisie sektora | ME7.1 Flash: C5 verification after programming sector\n" +
        "zwrocilo MISMATCH. | returned MISMATCH.\n" +
        "ME7.1: nieznana konfiguracja odczytu Flash; przerwano przed przekierowaniem RAM. | ME7.1: unknown Flash read configuration; stopped before redirecting RAM.\n" +
        "ME7.1: konfiguracja odczytu wskazuje | ME7.1: the read configuration indicates\n" +
        "zadano | requested\n" +
        "RAM nie zostal przekierowany. | RAM was not redirected.\n" +
        "ME7.5 Flash: blok | ME7.5 Flash: block\n" +
        "zapisany i zweryfikowany | programmed and verified\n" +
        "rozpoczecie kasowania Flash zostalo potwierdzone - w razie niepelnego zapisu przywroc ECU w boot mode | Flash erase start was confirmed - if programming is incomplete, restore the ECU in boot mode\n" +
        "ME7.5 EEPROM: zgodnosc sterownika potwierdzona | ME7.5 EEPROM: ECU compatibility confirmed\n" +
        "ME7.5 EEPROM: za krotka odpowiedz odczytu RAM. | ME7.5 EEPROM: RAM read response is too short.\n" +
        "ME7.5 EEPROM: nieprawidlowe sumy kontrolne. | ME7.5 EEPROM: invalid checksums.\n" +
        "ME7.5 EEPROM: przed zmiana IMMO sumy kontrolne musza byc poprawne. | ME7.5 EEPROM: checksums must be valid before changing IMMO.\n" +
        "MPPS V18: ta wersja dopuszcza wyłącznie zweryfikowane operacje | MPPS V18: this version permits only verified operations\n" +
        "odczytu EDC15/MSA15 przy 9600 Bd oraz profile odczytowe | EDC15/MSA15 reads at 9600 baud and read profiles\n" +
        "DumpMsa15Eeprom, DumpMsa15RomWindow, odczyty ME7, | DumpMsa15Eeprom, DumpMsa15RomWindow, ME7 reads,\n" +
        "Nie wysłano żądania do ECU. | No request was sent to the ECU.\n" +
        "Zamknij | Close\n" +
        "LANVIVIO Kombajn nie przejmie kabla używanego przez inny program. | LANVIVIO Kombajn will not take over a cable in use by another program.\n" +
        "MPPS V18: nieprawidłowy rozmiar ścieżki urządzenia. | MPPS V18: invalid device path length.\n" +
        "MPPS V18: brak ścieżki USB. | MPPS V18: USB path is missing.\n" +
        "Wymagany jest dokładnie jeden MPPS V18 / AMT Flash 1C43:0500; znaleziono | Exactly one MPPS V18 / AMT Flash 1C43:0500 is required; found\n" +
        "MPPS V18: nie można otworzyć kabla wyłącznie dla LANVIVIO Kombajn. | MPPS V18: cannot open the cable exclusively for LANVIVIO Kombajn.\n" +
        "MPPS V18: nieudane żądanie | MPPS V18: request failed:\n" +
        "bez ponowienia. | no retry.\n" +
        "odpowiedź | response\n" +
        "operacja zatrzymana. | operation stopped.\n" +
        "MPPS V18: nieprawidłowa właściwość urządzenia USB. | MPPS V18: invalid USB device property.\n" +
        "MPPS V18: nierozpoznana wersja AmtFlash.sys. Prywatne żądania sterownika zostały zablokowane. | MPPS V18: unrecognised AmtFlash.sys version. Private driver requests were blocked.\n" +
        "MPPS V18: profile KW1281 dopuszczają start wyłącznie przy 9600 lub 10400 Bd. | MPPS V18: KW1281 profiles can start only at 9600 or 10400 baud.\n" +
        "MPPS V18: odczyt blokowy | MPPS V18: block read\n" +
        "MPPS V18: bajt K-Line przed potwierdzoną inicjalizacją sesji. | MPPS V18: K-Line byte received before session initialisation was confirmed.\n" +
        "MPPS V18: nieoczekiwane dopełnienie keyword | MPPS V18: unexpected keyword complement\n" +
        "odbiór KWP2000 | KWP2000 reception\n" +
        "odbiór KW1281 | KW1281 reception\n" +
        "MPPS V18: przejście do KWP2000 wymaga 10400 Bd. | MPPS V18: switching to KWP2000 requires 10400 baud.\n" +
        "wyjście z KW1281 | exiting KW1281\n" +
        "przejście KWP | switching to KWP\n" +
        "MPPS V18: kolejna inicjalizacja nie jest dozwolona w bieżącej fazie. | MPPS V18: another initialisation is not allowed in the current phase.\n" +
        "MPPS V18: szybka inicjalizacja EDC16 wymaga świeżej sesji 10400 Bd. | MPPS V18: EDC16 fast initialisation requires a fresh 10400 baud session.\n" +
        "MPPS V18: przed ponownym slow-init pozostało nieodebrane echo. | MPPS V18: unreceived echo remains before another slow-init.\n" +
        "MPPS V18: BREAK nie jest zmapowany; używana jest sprzętowa komenda slow-init. | MPPS V18: BREAK is not mapped; the hardware slow-init command is used.\n" +
        "MPPS V18: nie można wyczyścić nieodebranego echa adaptera. | MPPS V18: cannot clear the adapter's pending echo.\n" +
        "MPPS V18: niezweryfikowany tryb parzystości | MPPS V18: unverified parity mode\n" +
        "MPPS V18: profil odczytu map EDC16 jest już aktywny. | MPPS V18: the EDC16 map read profile is already active.\n" +
        "MPPS V18: profil odczytu map EDC16 wymaga aktywnej sesji KWP2000 przy 250000 Bd. | MPPS V18: the EDC16 map read profile requires an active KWP2000 session at 250000 baud.\n" +
        "MPPS V18: nie można zmienić profilu odczytu map przy nieodebranym echu lub odpowiedzi. | MPPS V18: cannot change the map read profile while an echo or response is pending.\n" +
        "szybki odczyt map EDC16 | EDC16 fast map read\n" +
        "MPPS V18 EDC16: profil długiego odczytu 24 0A aktywny. | MPPS V18 EDC16: long read profile 24 0A active.\n" +
        "MPPS V18: nie można przywrócić profilu EDC16 przed odebraniem echa żądania. | MPPS V18: cannot restore the EDC16 profile before receiving the request echo.\n" +
        "przywrócenie profilu EDC16 | restoring the EDC16 profile\n" +
        "MPPS V18: ramka KWP2000 jest zbyt krótka. | MPPS V18: KWP2000 frame is too short.\n" +
        "MPPS V18: poprzednie syntetyczne echo nie zostało odebrane. | MPPS V18: the previous synthetic echo was not received.\n" +
        "MPPS V18: brak ACK po etapie | MPPS V18: no ACK after stage\n" +
        "nie ponowiono komendy. | command was not retried.\n" +
        "ma wartość | has value\n" +
        "oczekiwano | expected\n" +
        "MPPS V18: nieprawidłowa wbudowana tablica transportu. | MPPS V18: invalid embedded transport table.\n" +
        "wersja adaptera | adapter version\n" +
        "MPPS V18: nieobsługiwany typ adaptera. | MPPS V18: unsupported adapter type.\n" +
        "MPPS V18: nieobsługiwana wersja adaptera. | MPPS V18: unsupported adapter version.\n" +
        "MPPS V18: adapter nie zwrócił świeżych masek transportu. | MPPS V18: the adapter did not return fresh transport masks.\n" +
        "MPPS V18: zweryfikowano typ, wersję i świeże maski transportu. | MPPS V18: adapter type, version and fresh transport masks verified.\n" +
        "MPPS V18: kolejka RX nie jest pusta; nie wysłano uwierzytelnienia ani danych K-Line. | MPPS V18: RX queue is not empty; no authentication or K-Line data was sent.\n" +
        "potwierdzenie przygotowania | preparation acknowledgement\n" +
        "potwierdzenie odpowiedzi challenge | challenge response acknowledgement\n" +
        "odpowiedź challenge | challenge response\n" +
        "MPPS V18: challenge musi mieć dokładnie 4 bajty. | MPPS V18: challenge must contain exactly 4 bytes.\n" +
        "MPPS V18: nieprawidłowa długość odpowiedzi. | MPPS V18: invalid response length.\n" +
        "MPPS V18: wartość sesji musi mieć dokładnie 8 bajtów. | MPPS V18: session value must contain exactly 8 bytes.\n" +
        "MPPS V18: maska TX nie może być zerowa. | MPPS V18: TX mask cannot be zero.\n" +
        "MPPS V18: nieprawidłowe potwierdzenie adaptera; bez ponowienia. | MPPS V18: invalid adapter acknowledgement; no retry.\n" +
        "MPPS V18: profil KW1281 nie został zweryfikowany przy | MPPS V18: KW1281 profile was not verified at\n" +
        "MPPS V18: profil KW1281 można ustawić tylko przed pierwszą komendą ECU. | MPPS V18: KW1281 profile can be set only before the first ECU command.\n" +
        "MPPS V18: profil KW1281 ustawiono już wcześniej. | MPPS V18: KW1281 profile was already set.\n" +
        "MPPS V18: ponowny slow-init nie został zweryfikowany przy | MPPS V18: repeated slow-init was not verified at\n" +
        "MPPS V18: nieprawidłowy stan przed ponownym slow-init. | MPPS V18: invalid state before repeating slow-init.\n" +
        "MPPS V18: nieprawidłowa kolejność konfiguracji KWP2000. | MPPS V18: invalid KWP2000 configuration sequence.\n" +
        "MPPS V18: zmiana baud KWP2000 poza zweryfikowaną kolejnością. | MPPS V18: KWP2000 baud change outside the verified sequence.\n" +
        "MPPS V18: ustawiono latencję 1 ms, odczytano | MPPS V18: latency set to 1 ms, read back\n" +
        "MPPS V18: UART | MPPS V18: UART\n" +
        "latencja USB 1 ms potwierdzona. | USB latency 1 ms confirmed.\n" +
        "MPPS V18: maski transportu ustawiono już wcześniej. | MPPS V18: transport masks were already set.\n" +
        "MPPS V18: maski transportu muszą być niezerowe. | MPPS V18: transport masks must be nonzero.\n" +
        "MPPS V18 RX: | MPPS V18 RX:\n" +
        "kolejka= | queue=\n" +
        "odczyty zbiorcze= | bulk reads=\n" +
        "MPPS V18: błąd zapisu komendy USB; bez ponowienia. | MPPS V18: USB command write failed; no retry.\n" +
        "MPPS V18: niepełny zapis USB | MPPS V18: incomplete USB write\n" +
        "MPPS V18: błąd odczytu USB; bez ponowienia. | MPPS V18: USB read failed; no retry.\n" +
        "MPPS V18: sterownik zwrócił | MPPS V18: driver returned\n" +
        "MPPS V18: kolejka zgłosiła pełną odpowiedź | MPPS V18: the queue reported a complete response\n" +
        "ale zbiorczy ReadFile zwrócił 0 B; bez ponowienia. | but bulk ReadFile returned 0 B; no retry.\n" +
        "MPPS V18: niepełny zbiorczy odczyt USB | MPPS V18: incomplete bulk USB read\n" +
        "po potwierdzeniu kolejki; bez ponowienia. | after queue confirmation; no retry.\n" +
        "MPPS V18: odpowiedź USB | MPPS V18: USB response\n" +
        "po 5000 ms; bez ponowienia. | after 5000 ms; no retry.\n" +
        "MPPS V18: kolejka RX nie zebrała pełnej odpowiedzi | MPPS V18: RX queue did not collect a complete response\n" +
        "bez częściowego odczytu i bez ponowienia. | no partial read and no retry.\n" +
        "MPPS V18: niezależne uwierzytelnienie kabla zakończone. | MPPS V18: independent cable authentication completed.\n" +
        "MPPS V18: niezależne uwierzytelnienie kabla nie zostało zakończone. | MPPS V18: independent cable authentication did not complete.\n" +
        "MPPS V18: przygotowanie slow-init KWP2000 poza zweryfikowaną kolejnością. | MPPS V18: KWP2000 slow-init preparation outside the verified sequence.\n" +
        "MPPS V18: niezweryfikowany adres sterownika | MPPS V18: unverified ECU address\n" +
        "Komfort: zapis i odczyt kontrolny | Comfort: programming and readback\n" +
        "potwierdzone. | confirmed.\n" +
        "To test transportu, NIE potwierdzenie kasowania/programowania. Zapis pozostaje zablokowany. Wyeksportuj log sesji. | This is a transport test, NOT confirmation of erase/programming. Writing remains blocked. Export the session log.\n" +
        "LANVIVIO Kombajn uruchomiony. | LANVIVIO Kombajn started.\n" +
        " uruchomiony. |  started.\n" +
        "Wersja danych: | Data version:\n" +
        "ME7.5 zwrócił pustą odpowiedź DTC. | ME7.5 returned an empty DTC response.\n" +
        "B danych, body= | B of data, body=\n" +
        "nieprawidłowa długość odpowiedzi. | invalid response length.\n" +
        "nieprawidłowe potwierdzenie adaptera; | invalid adapter acknowledgement;\n" +
        "zapytań; | queries;\n" +
        "Zapisz kopię EEPROM VDO | Save VDO EEPROM backup\n" +
        "Zapisz fizyczną kopię ECU | Save physical ECU backup\n" +
        "Nie można potwierdzić podpisu programu. | The application signature could not be verified.\n" +
        "Nieprawidłowy klucz. Wymagany jest nowy podpisany klucz PC KKLP1 dla tego HWID. | Invalid key. A new signed PC KKLP1 key is required for this HWID.\n" +
        "EDC15 — ostrzeżenie checksum | EDC15 — checksum warning\n" +
        "EDC15 — plik nie został zatwierdzony | EDC15 — file was not approved\n" +
        "Programuj mimo ostrzeżenia | Program despite warning\n" +
        "Brak weryfikacji zapisu EEPROM 512/512 B. | No EEPROM 512/512 B write verification.\n" +
        "Utworzyć nowy plik EEPROM? Zmienione bajty: | Create a new EEPROM file? Changed bytes:\n" +
        "Silnik wyłączony. Zapewnij stabilne zasilanie ECU. Nie odłączaj USB ani zasilania w trakcie. Przed zapisem pamięci zachowaj własny backup. | Engine off. Ensure stable ECU power. Do not disconnect USB or power during the operation. Keep your own backup before writing memory.\n" +
        "Operacja zakończona. | Operation completed.\n" +
        "Operacja diagnostyczna | Diagnostic operation\n" +
        "Aktualizacja LANVIVIO Kombajn | LANVIVIO Kombajn update\n" +
        "LANVIVIO Kombajn — aktualizacja | LANVIVIO Kombajn — update\n" +
        "Pobieranie opisu zmian… | Loading release notes…\n" +
        "Pobieranie aktualizacji… | Downloading update…\n" +
        "Pobieranie anulowane | Download cancelled\n" +
        "Pobieranie: | Downloading:\n" +
        "Aktualizuj | Update\n" +
        "Aktywacja programu | App activation\n" +
        "Aktywacja — LANVIVIO Kombajn | Activation — LANVIVIO Kombajn\n" +
        "Klucz licencyjny | License key\n" +
        "EEPROM — wynik operacji | EEPROM — operation result\n" +
        "Licencja jest przypisana do tego komputera. Po aktualizacji wymagany jest nowy podpisany klucz PC KKLP1. Jeśli HWID się zmienił, podaj wystawcy ten widoczny poniżej. | The license is bound to this computer. After updating, a new signed PC KKLP1 key is required. If the HWID has changed, send the one shown below to the issuer.\n" +
        "Na serwerze jest starsza wersja | An older version is available on the server:\n" +
        "Zainstalowana wersja: | Installed version:\n" +
        "Otwiera procedury OBD wybranego profilu sterownika. | Opens the OBD procedures for the selected ECU profile.\n" +
        "Otwiera procedury OBD dostępne dla wybranego sterownika. | Opens the OBD procedures available for the selected ECU.\n" +
        "Odczytuje EEPROM ME7.5, ustawia IMMO OFF, przelicza sumy i zapisuje zmienione strony. | Reads ME7.5 EEPROM, disables IMMO, corrects checksums and writes the changed pages.\n" +
        "Odczytuje EEPROM ME7.5, ustawia IMMO ON, przelicza sumy i zapisuje zmienione strony. | Reads ME7.5 EEPROM, enables IMMO, corrects checksums and writes the changed pages.\n" +
        "Odczytuje EEPROM ME7.1, ustawia IMMO OFF, przelicza sumy i zapisuje zmienione strony. | Reads ME7.1 EEPROM, disables IMMO, corrects checksums and writes the changed pages.\n" +
        "Odczytuje EEPROM ME7.1, ustawia IMMO ON, przelicza sumy i zapisuje zmienione strony. | Reads ME7.1 EEPROM, enables IMMO, corrects checksums and writes the changed pages.\n" +
        "Odczytuje EEPROM 24C04 EDC15VMP+ w trybie BOOT MODE. | Reads EDC15VMP+ 24C04 EEPROM in BOOT MODE.\n" +
        "Odczytuje EEPROM 95040 ME7.1/ME7.5 w trybie BOOT MODE. | Reads ME7.1/ME7.5 95040 EEPROM in BOOT MODE.\n" +
        "Odczytuje dane identyfikacyjne sterownika pod wybranym adresem. | Reads ECU identification at the selected address.\n" +
        "Odczytuje zapisane kody usterek wraz z opisami. | Reads stored fault codes with descriptions.\n" +
        "Otwiera zapisany log CSV w tabeli i na wykresie. | Opens a saved CSV log as a table and chart.\n" +
        "Pobiera z serwera seryjny Flash albo EEPROM dopasowany do numeru ECU i wersji SW. | Downloads stock Flash or EEPROM matching the ECU number and software version.\n" +
        "Pobiera seryjny Flash albo EEPROM dopasowany do zidentyfikowanego EDC15VMP+. | Downloads stock Flash or EEPROM matching the identified EDC15VMP+.\n" +
        "Dezaktywuje immobilizer EDC15VMP+ 1.9 TDI PD. | Disables the EDC15VMP+ 1.9 TDI PD immobilizer.\n" +
        "Tworzy nowy EEPROM licznika sparowany z wybranym EEPROM ECU. | Creates a new cluster EEPROM paired with the selected ECU EEPROM.\n" +
        "Flash • EEPROM • diagnostyka | Flash • EEPROM • diagnostics\n" +
        "Tryb BOOT MODE | BOOT MODE\n" +
        "Profil ECU | ECU profile\n" +
        "01 - Silnik | 01 - Engine\n" +
        "17 - Licznik | 17 - Instrument cluster\n" +
        "46 - Komfort | 46 - Comfort\n" +
        "Poprzednia grupa | Previous group\n" +
        "Napraw checksum | Repair checksum\n" +
        "Ciemno Zielony | Dark green\n" +
        "Jasno Zielony | Light green\n" +
        "Ciemno Niebieski | Dark blue\n" +
        "Jasno Niebieski | Light blue\n" +
        "Koniec | Finish\n" +
        "Tabela | Table\n" +
        "Wykres | Chart\n" +
        "Plik zapisany i sprawdzony w wybranej lokalizacji: | File saved and verified in the selected location:\n" +
        "Nie można odnaleźć określonego modułu. | The specified module could not be found.\n" +
        "Nie udało się skopiować logu do schowka. | Could not copy the log to the clipboard.\n" +
        "Zapisano CSV: | CSV saved:\n" +
        "Zapisano seryjny | Saved stock\n" +
        "Zapisano i zweryfikowano | Saved and verified\n" +
        "Czas odczytu | Read time\n" +
        "Potwierdzenie operacji | Confirm operation\n" +
        "Potwierdzenie zapisu | Confirm programming\n" +
        "Zatrzymywanie odczytu... | Stopping the read...\n" +
        "Odczyt kontrolny | Verification read\n" +
        "Kopia przed zapisem: | Backup before programming:\n" +
        "Kopia przed zapisem | Backup before programming\n" +
        "Flash zapisany | Flash saved\n" +
        "EEPROM zapisany | EEPROM saved\n" +
        "Zapisz seryjny Flash EDC15 | Save stock EDC15 Flash\n" +
        "Zapisz seryjny EEPROM EDC15 | Save stock EDC15 EEPROM\n" +
        "Zapisz obszar map Flash EDC16U31 | Save EDC16U31 Flash map area\n" +
        "Zapisz mapy EDC16CP34 (nie pełny backup) | Save EDC16CP34 maps (not a full backup)\n" +
        "Zapisz pełny Flash EDC16CP34 2 MiB | Save complete 2 MiB EDC16CP34 Flash\n" +
        "Zapisz fizyczny iROM EDC16CP34 512 KiB | Save physical 512 KiB EDC16CP34 iROM\n" +
        "Zapisz fizyczny EEPROM EDC16CP34 4 KiB | Save physical 4 KiB EDC16CP34 EEPROM\n" +
        "Sprawdzenie pliku map EDC16CP34 | EDC16CP34 map file check\n" +
        "Wybierz pełny Flash lub plik map EDC16CP34 2 MiB | Select complete Flash or a 2 MiB EDC16CP34 map file\n" +
        "Zapisz | Save\n" +
        "Zapisano | Saved\n" +
        "Odczyt EEPROM VDO przed zapisem | Read VDO EEPROM before programming\n" +
        "Multimap zapisana. | Multimap saved.\n" +
        "Brak danych do wykresu | No chart data\n" +
        "Błąd kopii — zapis anulowany | Backup error — programming cancelled\n" +
        "Błąd pobierania firmware | Firmware download error\n" +
        "Błąd pobierania | Download error\n" +
        "Błąd odczytu PIN ECU | ECU PIN read error\n" +
        "Błąd odczytu | Read error\n" +
        "Błąd zapisu CSV | CSV write error\n" +
        "Błąd zapisu logu: | Log write error:\n" +
        "Błąd operacji | Operation error\n" +
        "Brak aktywnej licencji PC. | No active PC license.\n" +
        "Brak klucza publicznego licencji PC. | No public PC license key.\n" +
        "Silnik komunikacyjny znajduje się poza katalogiem programu. | The communication engine is outside the application directory.\n" +
        "Nieznany silnik komunikacyjny: | Unknown communication engine:\n" +
        "Plik silnika został zmieniony: | The engine file has been modified:\n" +
        "Niekompletna lista kontrolna silników. | Incomplete engine integrity list.\n" +
        "Brak listy kontrolnej silników. | Missing engine integrity list.\n" +
        "Nieprawidłowa lista kontrolna silników. | Invalid engine integrity list.\n" +
        "Nieprawidłowy SHA256 silnika. | Invalid engine SHA256.\n" +
        "Nieprawidłowa nazwa silnika w liście kontrolnej. | Invalid engine name in integrity list.\n" +
        "Nieprawidłowe parametry aktualizacji. | Invalid update parameters.\n" +
        "Nie można ustalić identyfikatora komputera. | Cannot determine the computer identifier.\n" +
        "Nie można przygotować składników programu. | Cannot prepare application components.\n" +
        "Zapis map Flash EDC16CP34 wymaga HEX HW44. Nie rozpoczęto operacji ECU. | EDC16CP34 Flash map programming requires HEX HW44. No ECU operation was started.\n" +
        "Brak seryjnego firmware dla zidentyfikowanego sterownika w bazie online. | No stock firmware for the identified ECU was found in the online database.\n" +
        "Plik map EDC16CP34: rozmiar, struktura bloków, sumy i podpisy Bosch są prawidłowe. Zgodność z iROM ECU jest sprawdzana dopiero przed zapisem. Plik nie został zmieniony. | EDC16CP34 map file: size, block structure, checksums and Bosch signatures are valid. Compatibility with ECU iROM is checked before programming. The file was not changed.\n" +
        "Nieprawidłowy rozmiar pliku Flash ME7.\\nDozwolone rozmiary: 512 KB lub 1 MB; silnik sprawdzi zgodność z ECU. | Invalid ME7 Flash file size.\\nAllowed sizes: 512 KB or 1 MB; the engine will check ECU compatibility.\n" +
        "Nieprawidłowy rozmiar odczytu Flash ME7.1: | Invalid ME7.1 Flash read size:\n" +
        "Nieprawidłowy rozmiar odczytu Flash ME7.5: | Invalid ME7.5 Flash read size:\n" +
        "Wymagane 524288 lub 1048576 B. | Expected 524288 or 1048576 B.\n" +
        "EEPROM EDC16CP34: dwa fizyczne odczyty potwierdziły zgodność wszystkich 4096 B z plikiem. | EDC16CP34 EEPROM: two physical reads confirmed that all 4096 bytes match the file.\n" +
        "Nieprawidłowy rozmiar pliku Flash ME7. | Invalid ME7 Flash file size.\n" +
        "Wybrany plik może służyć tylko do pojedynczego odczytu pamięci. | The selected file can only be used for a single memory read.\n" +
        "Nie wybrano folderu lub pliku docelowego. | No destination folder or file was selected.\n" +
        "Plik kopii nie może być tym samym plikiem, który będzie wgrywany do ECU. | The backup cannot be the same file that will be programmed into the ECU.\n" +
        "Nie można odczytać źródła. | Cannot read the source file.\n" +
        "Nie można zapisać źródła. | Cannot save the source file.\n" +
        "Nie można zweryfikować źródła. | Cannot verify the source file.\n" +
        "Plik źródłowy zmienił się po wyborze. Kopia oryginału: | The source file changed after selection. Original backup:\n" +
        "Weryfikacja pliku źródłowego nie powiodła się. Kopia: | Source file verification failed. Backup:\n" +
        "Brak operacji zapisu dla kopii ECU. | No ECU programming operation is available for this backup.\n" +
        "Zapis obszaru map EDC16U31 przez CAN wymaga kabla HEX CAN V2. | EDC16U31 CAN map programming requires a HEX CAN V2 cable.\n" +
        "EDC16CP34: zapis EEPROM wymaga FTDI K-Line, nie HEX CAN. | EDC16CP34 EEPROM programming requires FTDI K-Line, not HEX CAN.\n" +
        "Test HW46 — bez zapisu ECU | HW46 test — no ECU programming\n" +
        "Gdzie zapisać kopię? | Where should the backup be saved?\n" +
        "Wybierz folder | Select folder\n" +
        "Zapisz jako plik | Save as file\n" +
        "Wybierz jeden plik lub folder kopii. | Select one backup file or folder.\n" +
        "Zapisu ECU nie rozpoczęto. | ECU programming was not started.\n" +
        "Wybrany plik kopii może być pusty albo niepełny; usuń go ręcznie. | The selected backup file may be empty or incomplete; delete it manually.\n" +
        "Kopia zapisana | Backup saved\n" +
        "Fizyczna kopia została wyeksportowana do wybranego pliku. | The physical backup was exported to the selected file.\n" +
        "Fizyczna kopia została wyeksportowana do wybranego folderu. | The physical backup was exported to the selected folder.\n" +
        "Teraz wyłącz i włącz całe zasilanie ECU. Wybierz Kontynuuj dopiero po jego uruchomieniu. Anuluj pozostawia ECU bez zapisu. | Now turn the ECU power off and on. Select Continue only after it starts. Cancel leaves the ECU unchanged.\n" +
        "Brak fizycznego odczytu dla tej operacji zapisu. | No physical read is available for this programming operation.\n" +
        "Błąd: nie potwierdzono kasowania i ponownego odczytu. | Error: clearing and subsequent read were not confirmed.\n" +
        "Nie rozpoczęto kopii; zapis ECU anulowany: | Backup was not started; ECU programming cancelled:\n" +
        "Nie wybrano folderu dla logu CSV. | No folder was selected for the CSV log.\n" +
        "Identyfikacja rozszerzona | Extended identification\n" +
        "Sprawdź checksum | Check checksum\n" +
        "EDC16CP34: checksum i podpisy Bosch prawidłowe. Plik bez zmian. | EDC16CP34: checksum and Bosch signatures valid. File unchanged.\n" +
        "Zgodność z iROM ECU jest sprawdzana dopiero przed zapisem. | Live ECU iROM compatibility is checked only before writing.\n" +
        "Sprawdza podpisy Bosch i układ pliku 2 MiB offline; nie otwiera USB i nie zmienia pliku. | Checks Bosch signatures and the 2 MiB file layout offline; does not open USB or change the file.\n" +
        "Odczyt map Flash | Read Flash maps\n" +
        "Pełny odczyt Flash | Full Flash read\n" +
        "Zapis map Flash | Write Flash maps\n" +
        "EDC16CP34: DTC i bloki pomiarowe wymagaja HEX HW44 CAN. | EDC16CP34 DTC and measuring groups require HEX HW44 CAN.\n" +
        "Przed zapisem EEPROM CP34 odczytaj i wyeksportuj fizyczna kopie 4 KiB. Wybierz folder. Anuluj pozostawia ECU bez zapisu. | Before writing CP34 EEPROM, read and export its physical 4 KiB backup. Choose a folder. Cancel leaves the ECU unwritten.\n" +
        "Edytuj SKC / PIN | Edit SKC / PIN\n" +
        "Edytuj Cluster Code | Edit Cluster Code\n" +
        "Edytuj Immo ID | Edit Immo ID\n" +
        "Zmienia SKC/PIN w nowej kopii EEPROM i sprawdza wynik. | Changes SKC/PIN in a new EEPROM copy and verifies the result.\n" +
        "Zmienia 7-bajtowy Cluster Code w nowej kopii EEPROM. | Changes the 7-byte Cluster Code in a new EEPROM copy.\n" +
        "Zmienia 14-znakowy Immo ID i jego kopie w nowym pliku. | Changes the 14-character Immo ID and its copies in a new file.\n" +
        "4 cyfry lub 5 cyfr z zerem na początku: 00000–09999. | 4 digits or 5 digits starting with zero: 00000–09999.\n" +
        "7 bajtów / 14 znaków HEX. Spacje są dozwolone. | 7 bytes / 14 HEX characters. Spaces are allowed.\n" +
        "Dokładnie 14 liter A–Z lub cyfr 0–9. Wpisz tekst, nie HEX. | Exactly 14 letters A–Z or digits 0–9. Enter text, not HEX.\n" +
        "Dokładnie 17 znaków VIN, bez I, O i Q. | Exactly 17 VIN characters, excluding I, O and Q.\n" +
        "SKC/PIN: wpisz 4 cyfry lub 5 cyfr z zerem na początku (00000–09999). | SKC/PIN: enter 4 digits or 5 digits starting with zero (00000–09999).\n" +
        "Cluster Code: wymagane 7 bajtów, czyli 14 znaków HEX (0–9, A–F). Spacje są dozwolone. | Cluster Code: 7 bytes / 14 HEX characters (0–9, A–F) required. Spaces are allowed.\n" +
        "Immo ID: wymagane dokładnie 14 liter A–Z lub cyfr 0–9, jako tekst, nie HEX. | Immo ID: exactly 14 letters A–Z or digits 0–9 required, as text, not HEX.\n" +
        "ME7 EEPROM: nie rozpoznano spójnego obrazu ECU 95040 512 B. Nie zmieniono pliku. | ME7 EEPROM: a consistent ECU 95040 512 B image was not recognized. The file was not changed.\n" +
        "ME7 EEPROM: nie rozpoznano obsługiwanego układu licznika 2048 B lub jego kopie danych są niespójne. | ME7 EEPROM: unsupported 2048 B cluster layout or inconsistent data copies.\n" +
        "ME7 EEPROM: obsługiwane są ECU 95040 512 B i rozpoznany licznik 2048 B. To nie jest plik Flash. | ME7 EEPROM: ECU 95040 512 B and recognized 2048 B cluster images are supported. This is not a Flash file.\n" +
        "Sumy kontrolne tego licznika nie są obsługiwane. Przed zaprogramowaniem wymagane jest ich niezależne sprawdzenie/korekta. Plik nie ma statusu checksum OK. | Checksums for this cluster are not supported. Independent verification/correction is required before programming. This file is NOT marked checksum OK.\n" +
        "Parowanie: wybierz najpierw EEPROM licznika, następnie EEPROM ECU. | Pairing: select the cluster EEPROM first, then the ECU EEPROM.\n" +
        "Parowanie: ECU musi mieć poprawne sumy, VIN, SKC/PIN i Immo ID. Nie użyto pustych/zastępczych danych. | Pairing: ECU requires valid checksums, VIN, SKC/PIN and Immo ID. Empty/placeholder data was not used.\n" +
        "IMMO ON/OFF jest dostępne dla EEPROM ECU 95040, nie licznika. | IMMO ON/OFF is available for ECU 95040 EEPROM, not clusters.\n" +
        "ME7 EEPROM: nie potwierdzono sum pliku wynikowego. | ME7 EEPROM: output file checksums were not confirmed.\n" +
        "ME7 EEPROM: odczyt zwrotny pola jest niezgodny. | ME7 EEPROM: field readback mismatch.\n" +
        "Plik źródłowy zmienił się podczas edycji. Otwórz go ponownie. | The source file changed during editing. Open it again.\n" +
        "Nie potwierdzono zapisu pliku wynikowego. Nie programuj tego pliku. | Output file write was not confirmed. Do not program this file.\n" +
        "Plik ECU zmienił się podczas parowania. | The ECU file changed during pairing.\n" +
        "Parowanie: wybierz ponownie oba pliki. | Pairing: select both files again.\n" +
        "Krok 2/2: wybierz EEPROM ECU. Oryginały obu plików pozostaną bez zmian. | Step 2/2: select the ECU EEPROM. Both original files will remain unchanged.\n" +
        "Wybierz EEPROM ECU | Select ECU EEPROM\n" +
        "Podgląd zmian… | Preview changes…\n" +
        "Zmienione bajty | Changed bytes\n" +
        "Plik źródłowy pozostanie bez zmian. | The source file will remain unchanged.\n" +
        "Oryginał nie zostanie nadpisany. | The original will not be overwritten.\n" +
        "Wyłącz zapłon na 10 sekund i włącz go ponownie. | Switch the ignition off for 10 seconds, then on again.\n" +
        "Poczekaj na uruchomienie ECU. | Wait for the ECU to start.\n" +
        "Silnik pozostaw wyłączony. | Keep the engine off.\n" +
        "Wyłącz zapłon i włącz go ponownie. | Switch ignition off and on again.\n" +
        "Po zakończeniu sesji wyłącz zapłon i włącz go ponownie. | After the session ends, switch ignition off and on again.\n" +
        "Nie wykonuj tego w trakcie transmisji. | Do not do this during transmission.\n" +
        "Wróć do aplikacji i potwierdź wyłączenie oraz ponowne włączenie zapłonu. | Return to the app and confirm that ignition was switched off and on again.\n" +
        "Aktywacja Multimap nie utworzyła pełnej kopii Flash i zweryfikowanego obrazu wynikowego 524288 B. | Multimap activation did not produce a complete Flash backup and a verified 524288 B output image.\n" +
        "Brak aktywnej procedury Multimap dla potwierdzenia zapłonu. | No active Multimap workflow is awaiting ignition confirmation.\n" +
        "Niepełny plik Multimap; zapis ECU nie został rozpoczęty. | Incomplete Multimap file; ECU programming was not started.\n" +
        "Nie wysłano kasowania ani zapisu Flash. Zachowano dostępne pliki i log. Nie ponowiono operacji ani nie wysłano automatycznego resetu. | No Flash erase or programming was sent. Available files and the log were retained. No retry or automatic reset was sent.\n" +
        "HEX HW46: po niepewnym błędzie ECU/USB nie wysłano polecenia kończącego sesję K-Line. Sprawdź etap błędu w logu; sam reset kabla nie naprawia ECU i nie potwierdza stanu Flash. | HEX HW46: after an uncertain ECU/USB error, no K-Line session closing command was sent. Check the failure stage in the log; resetting the cable alone does not repair the ECU or confirm Flash contents.\n" +
        "Zapis obszaru map EDC16U31 przez CAN wymaga kabla HEX CAN V2. | EDC16U31 CAN map programming requires a HEX CAN V2 cable.\n" +
        "EDC15 — ostrzeżenie checksum | EDC15 — checksum warning\n" +
        "Programuj mimo ostrzeżenia | Program despite warning\n" +
        "Brak dodatkowego określenia usterki | No additional fault description\n" +
        "Niewiarygodny sygnał | Implausible signal\n" +
        "Obecnie niemożliwy do sprawdzenia | Currently cannot be checked\n" +
        "Sprawdź pamięć usterek | Check fault memory\n" +
        "Sygnał zbyt niski | Signal too low\n" +
        "Zbyt niskie napięcie zasilania | Supply voltage too low\n" +
        "Niepoprawna checksum może uniemożliwić uruchomienie ECU. | An incorrect checksum may prevent the ECU from starting.\n" +
        "Nie udzielono zgody na programowanie mimo ostrzeżenia. | Programming despite the warning was not approved.\n" +
        "Nie wysłano kasowania ani zapisu Flash. Zachowaj kopię i log sesji. | No Flash erase or programming was sent. Keep the backup and session log.\n" +
        "Nie wysłano kasowania ani zapisu Flash/EEPROM. Wyeksportuj log sesji. | No Flash/EEPROM erase or programming was sent. Export the session log.\n" +
        "Użytkownik zezwolił na programowanie tego dokładnego pliku mimo ostrzeżenia checksum. | The user approved programming this exact file despite the checksum warning.\n" +
        "Wymagana decyzja użytkownika przed komunikacją z ECU. Plik bez zmian; brak automatycznej korekty. | User approval is required before ECU communication. File unchanged; no automatic correction.\n" +
        "EDC15 checksum: wymagany pełny obraz Flash od adresu 0; zapis zablokowany przed kasowaniem. | EDC15 checksum: a complete Flash image starting at address 0 is required; programming blocked before erase.\n" +
        "EDC15: wymagany pełny obraz 524288 B od adresu 0. Zgoda na ostrzeżenie checksum nie zmienia zakresu zapisu. | EDC15: a complete 524288 B image starting at address 0 is required. Approving the checksum warning does not change the write range.\n" +
        "Zweryfikowano nagłówek, blok startowy, wspólny kod i wszystkie zajęte banki. To nie jest potwierdzenie zgodności z podłączonym ECU ani bezpieczeństwa kalibracji. | Header, boot block, common code and all occupied banks were verified. This does not confirm compatibility with the connected ECU or calibration safety.\n" +
        "Kod/układ checksum nie odpowiada zweryfikowanemu profilowi. Nie oznacza to automatycznie błędnego pliku. | The checksum code/layout does not match a verified profile. This does not automatically mean the file is faulty.\n" +
        "Kod Multimap różni się od dokładnie zweryfikowanych wariantów. Same zgodne sumy nie potwierdzają układu kontroli. | Multimap code differs from the exactly verified variants. Matching checksums alone do not confirm the control layout.\n" +
        "Nierozpoznany wariant (np. starszy Multimap) nie musi być uszkodzony, ale program nie potwierdza jego poprawności. | An unrecognised variant (e.g. an older Multimap) is not necessarily damaged, but the app cannot confirm its validity.\n" +
        "Program nie przeliczy ani nie poprawi pliku. Czy świadomie chcesz programować mimo ostrzeżenia? | The app will not recalculate or repair the file. Do you intentionally want to program despite the warning?\n" +
        "Plik zmienił się po potwierdzeniu albo zgoda dotyczy innego pliku. Wybierz plik ponownie i potwierdź decyzję przed komunikacją z ECU. | The file changed after approval or approval applies to another file. Select the file again and confirm before ECU communication.\n" +
        "ID ECU lub wersja oprogramowania po cyklu zapłonu nie zgadza się z kopią źródłową. | ECU ID or software version after the ignition cycle does not match the source backup.\n" +
        "Przygotowany plik Multimap zmienił się lub jest niepełny. | The prepared Multimap file changed or is incomplete.\n" +
        "Nie potwierdzono gotowości do zapisu po cyklu zapłonu. | Programming readiness after the ignition cycle was not confirmed.\n" +
        "Nie ukończono odczytu lub przygotowania obrazu. | Reading or image preparation did not complete.\n" +
        "EDC15 Multimap: profil oraz selektor są potwierdzone w samochodzie. | EDC15 Multimap: profile and selector confirmed in a vehicle.\n" +
        "EDC15 Multimap: profil przeszedł walidację struktury, hooka, banków i checksum; wymaga testu w docelowym ECU. | EDC15 Multimap: structure, hook, banks and checksums validated; a target ECU test is required.\n" +
        "EDC15 Multimap: zapisano zweryfikowaną kopię już aktywnego obrazu | EDC15 Multimap: saved a verified copy of the already active image\n" +
        "EDC15 Multimap wymaga pełnego Flash 524288 B; plik ma | EDC15 Multimap requires a complete 524288 B Flash; file size is\n" +
        "EDC15 Multimap: końcowy blok aktywnego profilu | EDC15 Multimap: final block of the active profile\n" +
        "Nie wyłączaj zasilania ECU ani zapłonu. Zachowaj log do odzyskania przez BOOT. Bez ponowienia i resetu. | Do not switch off ECU power or ignition. Keep the log for BOOT recovery. No retry or reset.\n" +
        "Jeśli przerwany był ZAPIS pamięci, nie odłączaj zasilania ECU — zachowaj log do odzyskiwania. | If a memory WRITE was interrupted, do not disconnect ECU power — retain the recovery log.\n" +
        "Po przerwanym ODCZYCIE zakończ operację, wyłącz zapłon i poczekaj na uśpienie ECU; | After an interrupted READ, end the operation, switch ignition off and wait for the ECU to sleep;\n" +
        "następnie włącz zapłon, podłącz ponownie USB i wykonaj ID. Samo odłączenie USB nie resetuje ECU. | then switch ignition on, reconnect USB and run identification. Disconnecting USB alone does not reset the ECU.\n" +
        "Loader nie został uruchomiony; test komunikacji RAM nie rozpoczął się. | The loader was not started; the RAM communication test did not begin.\n" +
        "Loader nie został uruchomiony; test stałego mostu nie rozpoczął się. | The loader was not started; the persistent bridge test did not begin.\n" +
        "Loadera RAM nie wysłano; przełączenie mostu nie rozpoczęło się. | No RAM loader was sent; bridge switching did not begin.\n" +
        "Nie wysłano kasowania ani zapisu Flash/EEPROM. Brak automatycznego ponowienia. | No Flash/EEPROM erase or programming was sent. No automatic retry.\n" +
        "Nie wysłano kasowania ani zapisu Flash/EEPROM. | No Flash/EEPROM erase or programming was sent.\n" +
        "Odczyt niekompletny; bez ponowienia i automatycznego resetu. Nie wysłano kasowania ani programowania. | Read incomplete; no retry or automatic reset. No erase or programming was sent.\n" +
        "HW46: test przed zapisem nie powiódł się. | HW46: the pre-write test failed.\n" +
        "Zakończ sesję, wyłącz i włącz zapłon przed kolejną próbą. Wyeksportuj log. | End the session, switch ignition off and on before retrying. Export the log.\n" +
        "HW46 native WRITE: kasowanie zakończone — końcowe ACK potwierdzone. | HW46 native WRITE: erase completed — final ACK confirmed.\n" +
        "HW46 native WRITE: test RAM przed kasowaniem, minimum 35 s; odpowiedzi ECU podtrzymują sesję. Bez przełączania mostu i bez zapisu pamięci. | HW46 native WRITE: RAM test before erase, at least 35 s; ECU responses keep the session active. No bridge switching or memory programming.\n" +
        "HW46 native WRITE BENCH: pełny Flash 512 KiB, 62500 Bd; wymagany backup i BOOT. Najpierw test RAM >=35 s w tej samej sesji. Bez zmiany mostu kabla. | HW46 native WRITE BENCH: complete 512 KiB Flash, 62500 Bd; backup and BOOT required. RAM test >=35 s first in the same session. No cable bridge change.\n" +
        "HW46 EEPROM BENCH: 512 B, 10400 Bd, natywna K-Line; bez zmiany mostu. Wymagany backup. Zapis wymaga pełnego odczytu porównawczego. | HW46 EEPROM BENCH: 512 B, 10400 Bd, native K-Line; no bridge change. Backup required. Programming requires complete read-back comparison.\n" +
        "HW46 native TEST PASS: RAM busy/status i pełna ramka potwierdzone; Flash/EEPROM nie zapisano. Bez zmiany mostu kabla. | HW46 native TEST PASS: RAM busy/status and complete frame confirmed; Flash/EEPROM not programmed. No cable bridge change.\n" +
        "HW46 native TEST: loader RAM z wyłączonym kasowaniem, programowaniem i EEPROM. Test odpowiedzi >=35 s, bez przełączania mostu kabla. | HW46 native TEST: RAM loader with erase, programming and EEPROM disabled. Response test >=35 s, no cable bridge switching.\n" +
        "; echo/ACK i ciągłość odpowiedzi potwierdzone. To nie jest potwierdzenie zapisu Flash. | ; echo/ACK and response continuity confirmed. This does not confirm Flash programming.\n" +
        "HEX HW46 KMode: lokalny kanał poleceń odzyskano w próbie | HEX HW46 KMode: local command channel recovered on attempt\n" +
        "HEX HW46 KMode: brak FE po A0; następna bezpieczna próba | HEX HW46 KMode: no FE after A0; next safe attempt\n" +
        "HEX HW46 KMode: adapter nie potwierdził wyjścia z K-Line po pięciu próbach A0; nie wysłano dalszych poleceń. | HEX HW46 KMode: adapter did not confirm K-Line exit after five A0 attempts; no further commands were sent.\n" +
        "HEX HW46: most tymczasowy zamknięty; tryb inteligentny 02 gotowy dla VCDS. | HEX HW46: temporary bridge closed; intelligent mode 02 ready for VCDS.\n" +
        "HEX HW46: flaga 02 nie przetrwała resetu adaptera. | HEX HW46: flag 02 did not survive the adapter reset.\n" +
        "HEX HW46: nie potwierdzono przywrócenia flagi 02 przed trybem tymczasowym. | HEX HW46: flag 02 restoration before temporary mode was not confirmed.\n" +
        "HEX HW46: tryb tymczasowy zakończył się z inną flagą niż 02. | HEX HW46: temporary mode ended with a flag other than 02.\n" +
        "HEX HW46: nieobsługiwana flaga startowa | HEX HW46: unsupported boot flag\n" +
        "EDC16U31: nie udało się przywrócić adapterowego profilu 24 64 po przerwanym odczycie: | EDC16U31: could not restore adapter profile 24 64 after an interrupted read:\n" +
        "Po teście wymagany restart zasilania kabla. | Cable power cycle required after the test.\n" +
        "flaga VCDS pozostała 02. | VCDS flag remained 02.\n" +
        "Brak potwierdzenia użytkownika dla cyklu zapłonu. | No user confirmation for the ignition cycle.\n" +
        "Brak prywatnej ścieżki sesji odczytu PIN ECU. | No private ECU PIN read session path.\n" +
        "Zachowaj kopię wsadu, zapewnij stabilne zasilanie i nie przerywaj komunikacji. | Keep a backup, ensure stable power and do not interrupt communication.\n" +
        "Zapis Flash SLOW, bez kasowania, Immo i Multimap pozostają zablokowane. | SLOW Flash programming, no-erase programming, IMMO and Multimap remain blocked.\n" +
        "Zapis Flash SLOW, bez kasowania i Multimap pozostają zablokowane. IMMO ON/OFF używa osobno weryfikowanej ścieżki EEPROM. | SLOW Flash programming, no-erase programming and Multimap remain blocked. IMMO ON/OFF uses the separately verified EEPROM path.\n" +
        "Zapis Flash EDC16U31 jest dostępny wyłącznie przez HEX CAN V2 / CAN TP2.0. | EDC16U31 Flash programming is available only over HEX CAN V2 / CAN TP2.0.\n" +
        "Plik wyjściowy Multimap musi być inny niż plik źródłowy. | The Multimap output file must differ from the source file.\n" +
        "Plik wyjściowy już istnieje: | Output file already exists:\n" +
        "jest już aktywny; zapis ECU nie jest potrzebny. | is already active; no ECU programming is needed.\n" +
        "Do zmiany wariantu użyj oryginalnego backupu Flash; | To change the variant, use the original Flash backup;\n" +
        "ma już aktywne sterowanie | already has active controls\n" +
        "ma nieoczekiwanie zajęty slot | has an unexpectedly occupied slot\n" +
        "ma nieprawidłowy codeblock przy | has an invalid codeblock at\n" +
        "ma nieprawidłowy układ codeblocków. | has an invalid codeblock layout.\n" +
        "ma niezgodny wspólny kod dla wariantu | has incompatible common code for variant\n" +
        "nie ma jednoznacznego wywołania zapisu EEPROM w selektorze | has no unambiguous EEPROM programming call in the selector\n" +
        "końcowy blok Flash różni się od profilu | final Flash block differs from profile\n" +
        "końcowy obraz nie zawiera hooka selektora | final image does not contain the selector hook\n" +
        "końcowy obraz nie zawiera wybranego selektora | final image does not contain the selected selector\n" +
        "końcowy układ codeblocków jest nieprawidłowy | final codeblock layout is invalid\n" +
        "końcowy układ codeblocków nie jest równy 2/3/1 | final codeblock layout is not 2/3/1\n" +
        "końcowy wspólny kod nie odpowiada potwierdzonemu selektorowi | final common code does not match the confirmed selector\n" +
        "końcowy wspólny kod nie odpowiada profilowi | final common code does not match profile\n" +
        "osadzone stałe checksum wspólnego kodu są nieprawidłowe | embedded common-code checksum constants are invalid\n" +
        "pierwszy źródłowy codeblock został zmieniony | the first source codeblock was changed\n" +
        "profil 012/019 nie występuje w bazie kompatybilnych wersji Multimap | 012/019 profile is not in the compatible Multimap database\n" +
        "brak jednoznacznego identyfikatora 038906012/038906019 i wersji SW wewnątrz Flash | no unambiguous 038906012/038906019 identifier and SW version inside Flash\n" +
        "checksum nagłówka jest nieprawidłowy | header checksum is invalid\n" +
        "checksum obowiązkowego bloku startowego jest nieprawidłowy | mandatory boot-block checksum is invalid\n" +
        "wspólny kod nie odpowiada profilowi | common code does not match profile\n" +
        "jest niezgodny z bazą. | does not match the database.\n" +
        "jest nieprawidłowy | is invalid\n" +
        "wejście SHA256= | input SHA256=\n" +
        "sprzęgło + tempomat | clutch + cruise control\n" +
        "sprzeglo + tempomat | clutch + cruise control\n" +
        "sprzęgło-tempomat | clutch-cruise\n" +
        "hamulec + gaz | brake + accelerator\n" +
        "hamulec-gaz | brake-accelerator\n" +
        "zweryfikowana procedura synchronizacji kodowania | verified coding synchronisation procedure\n" +
        "zweryfikowano obraz przed zapisem | image verified before programming\n" +
        "utworzono codeblocki | created codeblocks\n" +
        "wejscia RAM wyznaczone z kodu CAN | RAM inputs determined from CAN code\n" +
        "rozpoznano kompatybilny profil | recognised compatible profile\n" +
        "zapisano nowy plik | saved new file\n" +
        "wybrane sterowanie mapami | selected map controls\n" +
        "wymaga testu w docelowym ECU | requires a target ECU test\n" +
        "nie znaleziono | not found\n" +
        "Nie można przygotować składników programu. | Cannot prepare application components.\n" +
        "Nie można uruchomić aktualizatora. | Cannot start the updater.\n" +
        "Nie można uruchomić nowej wersji. | Cannot start the new version.\n" +
        "Nie można ustalić ścieżki programu. | Cannot determine the application path.\n" +
        "Aktualizator nie potwierdził uruchomienia. Bieżący program pozostaje otwarty. | Updater startup was not confirmed. The current application remains open.\n" +
        "Aktualizacja nie została ukończona. | The update did not complete.\n" +
        "Spróbuj uruchomić program ręcznie. Jeśli to się nie powiedzie, użyj instalatora. Kopia zapasowa EXE nie jest tworzona. | Try starting the application manually. If this fails, use the installer. No EXE backup is created.\n" +
        "Numer wersji jest taki sam. Możesz pobrać ją ponownie, aby otrzymać poprawki. | The version number is the same. You can download it again to receive fixes.\n" +
        "Czy pobrać aktualizację? Po pobraniu program uruchomi się ponownie. | Download the update? The app will restart after downloading.\n" +
        "Nie udało się odczytać wersji z serwera. Sprawdź połączenie internetowe i spróbuj ponownie. | Could not read the server version. Check the internet connection and try again.\n" +
        "Zakończ bieżącą operację przed aktualizacją programu. | Finish the current operation before updating the app.\n" +
        "Nie udało się zaktualizować programu: | Could not update the app:\n" +
        "Błąd licencji! Program zostanie zamknięty. | License error! The app will close.\n" +
        "Licencja została aktywowana. | License activated.\n" +
        "Schowek jest zajęty. Spróbuj ponownie lub zaznacz pole i naciśnij Ctrl+C. | The clipboard is busy. Try again or select the field and press Ctrl+C.\n" +
        "Inna operacja jest już uruchomiona. | Another operation is already running.\n" +
        "Podłącz interfejs LANVIVIO | Connect a LANVIVIO interface\n" +
        "Najpierw wybierz rodzinę sterownika. | Select an ECU family first.\n" +
        "Najpierw wybierz EDC15 i wykonaj identyfikację sterownika na stronie Start. | Select EDC15 and identify the ECU on the Home page first.\n" +
        "Kanał adaptacji musi mieć numer 0–255. | Adaptation channel must be numbered 0–255.\n" +
        "Musi być zaznaczona przynajmniej jedna grupa. | At least one group must be selected.\n" +
        "Po pauzie numery grup muszą pozostać bez zmian. Zakończ pomiar przyciskiem Stop, aby wybrać nowe grupy. | After a pause, group numbers must remain unchanged. End measurement with Stop to choose new groups.\n" +
        "Najpierw zakończ aktywny log przyciskiem Stop Log. | Finish the active log with Stop Log first.\n" +
        "Nie odczytano jednoznacznego PIN / SKC z ECU. Sprawdź log operacji. | No unambiguous ECU PIN / SKC was read. Check the operation log.\n" +
        "Odczyt z ECU pod adresem 01. Nie zmieniono pamięci ECU, kodowania ani kluczy. | Read from ECU at address 01. ECU memory, coding and keys were not changed.\n" +
        "Brak wymaganego składnika komunikacyjnego. | A required communication component is missing.\n" +
        "Niepełny plik odczytu. Plik nie zostanie oznaczony jako poprawny. | Incomplete read file. The file will not be marked valid.\n" +
        "Odczyt zakończył się bez utworzenia pliku wynikowego. | Read ended without creating an output file.\n" +
        "Niepotwierdzony stan IMMO lub suma pliku. Zapis pominięty. | Unconfirmed IMMO state or checksum. Programming skipped.\n" +
        "Brak pełnego potwierdzenia zmiany immobilizera w logu. | No complete confirmation of the immobilizer change in the log.\n" +
        "Brak danych EEPROM Status w odpowiedzi. Szczegóły znajdują się w logu. | No EEPROM Status data in the response. See the log for details.\n" +
        "Brak końcowego EEPROM Status. Sprawdź log operacji. | No final EEPROM Status. Check the operation log.\n" +
        "Brak pełnego ID modułu w odpowiedzi. | No complete module ID in the response.\n" +
        "EEPROM VDO musi mieć 2048 B. | VDO EEPROM must be 2048 B.\n" +
        "Operacja zmienia dane modułu. Zapewnij stabilne zasilanie i nie przerywaj zapisu. | This operation changes module data. Ensure stable power and do not interrupt programming.\n" +
        "UWAGA: operacja zapisuje fizyczną pamięć ECU.\\nZapewnij stabilne zasilanie i nie przerywaj komunikacji. | WARNING: this operation programs physical ECU memory.\\nEnsure stable power and do not interrupt communication.\n" +
        "Kopia lub plik wynikowy już istnieje. Wybierz inną nazwę, aby żaden plik nie został nadpisany. | Backup or output file already exists. Choose another name to avoid overwriting a file.\n" +
        "Wybierz nową nazwę pliku. Patcher nie nadpisuje źródła ani istniejącego wyniku. | Choose a new file name. The patcher does not overwrite the source or an existing output.\n" +
        "Multimap wymaga pełnego pliku Flash EDC15 o rozmiarze 524288 B. | Multimap requires a complete 524288 B EDC15 Flash file.\n" +
        "Multimap jest już aktywna. ECU nie zapisano ponownie. | Multimap is already active. The ECU was not programmed again.\n" +
        "Plik Multimap został utworzony i zweryfikowany: | Multimap file created and verified:\n" +
        "Plik licznika i ECU muszą być różnymi plikami. | Cluster and ECU files must be different files.\n" +
        "Plik wynikowy nie może nadpisywać pliku źródłowego. | The output file cannot overwrite the source file.\n" +
        "Suma kontrolna pliku jest prawidłowa. | File checksum is valid.\n" +
        "Suma nie została rozpoznana jako poprawna. Utworzyć naprawiony plik? | Checksum was not recognised as valid. Create a repaired file?\n" +
        "Podaj VIN (dokładnie 17 znaków): | Enter VIN (exactly 17 characters):\n" +
        "VIN musi mieć 17 znaków A-Z/0-9 i nie może zawierać I, O ani Q. | VIN must contain 17 A-Z/0-9 characters and cannot contain I, O or Q.\n" +
        "Utworzyć nowy plik EEPROM z VIN | Create a new EEPROM file with VIN\n" +
        "Utworzyć nowy EEPROM licznika sparowany z wybranym EEPROM ECU? | Create a new cluster EEPROM paired with the selected ECU EEPROM?\n" +
        "Utworzyć nowy plik z wyłączonym immobilizerem? | Create a new file with the immobilizer off?\n" +
        "Utworzyć nowy plik z włączonym immobilizerem? | Create a new file with the immobilizer on?\n" +
        "Nowy plik zapisany. Oryginał bez zmian. | New file saved. Original unchanged.\n" +
        "Checksum, struktura i podpisy Bosch pliku Flash EDC16U31 są prawidłowe. Plik nie został zmodyfikowany. | EDC16U31 Flash file checksums, structure and Bosch signatures are valid. File unchanged.\n" +
        "Zapis EEPROM EDC16U31 zakończony pomyślnie.\\nPełna weryfikacja 4096 B została wykonana. | EDC16U31 EEPROM programming completed successfully.\\nFull 4096 B verification completed.\n" +
        "Plik EEPROM jest już identyczny z pamięcią sterownika. Zapis nie był potrzebny. | The EEPROM file already matches ECU memory. Programming was not needed.\n" +
        "FTDI: aby sterownik wczytał nowe ustawienie, przed komunikacją z ECU odłącz i podłącz kabel USB. Program nie restartuje portu automatycznie. | FTDI: disconnect and reconnect USB before ECU communication so the driver loads the new setting. The app does not restart the port automatically.\n" +
        "Wybrany port FTDI został odłączony lub zmieniony. | The selected FTDI port was disconnected or changed.\n" +
        "Nie potwierdzono zapisu opóźnienia FTDI. | FTDI latency setting was not confirmed.\n" +
        "anulowano zgodę administratora; ustawienie opóźnienia FTDI nie zostało zmienione. | administrator approval cancelled; FTDI latency unchanged.\n" +
        "konfiguracja FTDI na 1 ms; Windows może poprosić o zgodę administratora. | configuring FTDI to 1 ms; Windows may request administrator approval.\n" +
        "nie udało się skonfigurować opóźnienia FTDI: | could not configure FTDI latency:\n" +
        "zapisano i sprawdzono LatencyTimer = 1 ms (wcześniej: | saved and checked LatencyTimer = 1 ms (previously:\n" +
        "Przejście do następnego testu… | Advancing to the next test…\n" +
        "Sesja testów zakończona. | Test session ended.\n" +
        "Sterownik zakończył sekwencję testów. | The controller ended the test sequence.\n" +
        "Brak zakończenia sesji testów. Zatrzymuję proces; sprawdź stan elementów wykonawczych. | Test session did not end. Stopping the process; check actuator state.\n" +
        "Test aktywny. Wybierz Następny lub Koniec. | Test active. Select Next or Finish.\n" +
        "Testy uruchamiają elementy wykonawcze. Zabezpiecz pojazd i upewnij się, że można bezpiecznie rozpocząć testy. | Tests activate actuators. Secure the vehicle and ensure testing can start safely.\n" +
        "Obecna funkcja testów wyjść obsługuje KW1281. ME7.5 wymaga osobnej obsługi KWP2000. | Current output tests support KW1281. ME7.5 requires separate KWP2000 support.\n" +
        "Brak potwierdzenia restartu licznika. Odczytany EEPROM można zapisać do pliku. | Cluster restart unconfirmed. The EEPROM readout can be saved to a file.\n" +
        "Wkładaj kolejno pozostałe klucze do stacyjki i włączaj zapłon. | Insert the remaining keys into the ignition one by one and switch ignition on.\n" +
        "Adaptacja obejmuje wszystkie posiadane klucze. Przygotuj je przed rozpoczęciem. | Adaptation includes all keys. Prepare them before starting.\n" +
        "Naciśnij kolejno przycisk otwierania na każdym pilocie. | Press the unlock button on each remote in turn.\n" +
        "Te ustawienia CCM są przeznaczone dla 1C0 959 799 A/B. Zapis nie został uruchomiony. | These CCM settings are for 1C0 959 799 A/B. Programming was not started.\n" +
        "Skasować kody usterek i ponownie odczytać pamięć błędów? | Clear fault codes and read fault memory again?\n" +
        "Po kasowaniu: brak zapisanych błędów | After clearing: no stored faults\n" +
        "Kasowanie kodów usterek nie powiodło się | Clearing fault codes failed\n" +
        "Operacja anulowana przez użytkownika. | Operation cancelled by user.\n" +
        "Sesja zakończona z błędem lub anulowana. Sprawdź log. | Session failed or was cancelled. Check the log.\n" +
        "Uruchom wersję z folderu publish. Ta kompilacja wymaga plików obok EXE. | Run the version from the publish folder. This build requires files next to the EXE.\n" +
        "Przebieg koryguj wyłącznie w celu zgodnego z dokumentacją odtworzenia danych po wymianie ECU/licznika. | Correct mileage only to restore documented data after ECU/cluster replacement.\n" +
        "BOOT MODE wymaga podłączonego kabla VAG LANVIVIO FTDI. CH340, HEX i nierozpoznane porty nie są obsługiwane. Odśwież porty i wybierz FTDI. Nie uruchomiono operacji. | BOOT MODE requires a connected VAG LANVIVIO FTDI cable. CH340, HEX and unidentified ports are unsupported. Refresh ports and select FTDI. No operation started.\n" +
        "Wybrany natywny interfejs USB jest obsługiwany przez silnik K-Line lanvivio.exe. Zewnętrzny moduł BOOT nie obsługuje tego wyboru; nie uruchomiono operacji. | The selected native USB interface is supported by the K-Line engine lanvivio.exe. The external BOOT module does not support it; no operation started.\n" +
        "Zapis Flash EDC16U31 jest dostępny wyłącznie po wybraniu interfejsu HEX CAN V2. Nie uruchomiono operacji. | EDC16U31 Flash programming requires HEX CAN V2. No operation started.\n" +
        "Porty COM + HEX USB + MPPS V18. HEX obsługuje K-Line oraz diagnostykę EDC16 przez CAN. | COM ports + HEX USB + MPPS V18. HEX supports K-Line and EDC16 CAN diagnostics.\n" +
        "Tryb kabla jest przełączany automatycznie na czas operacji; po prawidłowym zakończeniu przywracany jest inteligentny start dla VCDS. | Cable mode switches automatically for the operation; intelligent VCDS startup is restored after successful completion.\n" +
        "natywny interfejs MPPS V18 / AMT Flash, K-Line. Kabel zostanie uwierzytelniony i otwarty wyłącznie przez lanvivio.exe po rozpoczęciu operacji. | native MPPS V18 / AMT Flash interface, K-Line. The cable is authenticated and opened only by lanvivio.exe when the operation starts.\n" +
        "Co chcesz pobrać z bazy?\\n\\nTak — seryjny Flash\\nNie — seryjny EEPROM\\nAnuluj — zamknij | What do you want to download?\\n\\nYes — stock Flash\\nNo — stock EEPROM\\nCancel — close\n" +
        "zgodne interfejsy; pozostaw podłączony dokładnie jeden. | compatible interfaces; leave exactly one connected.\n" +
        "Odczytany plik ma nieprawidłowy rozmiar: | Read file has an invalid size:\n" +
        "Plik EEPROM w bazie ma nieprawidłowy rozmiar: | Database EEPROM file has an invalid size:\n" +
        "Plik Flash w bazie ma nieprawidłowy rozmiar: | Database Flash file has an invalid size:\n" +
        "moduł komunikacyjny | communication module\n" +
        "moduł trybu BOOT | BOOT mode module\n" +
        "moduł EEPROM | EEPROM module\n" +
        "Wyłączenie immobilizera | Disable immobilizer\n" +
        "Włączenie immobilizera | Enable immobilizer\n" +
        "Wyłączenie tempomatu | Disable cruise control\n" +
        "Włączenie tempomatu | Enable cruise control\n" +
        "w pliku EEPROM | in EEPROM file\n" +
        "Operacja zakończona błędem | Operation failed\n" +
        "Przerwano z błędem | Interrupted by error\n" +
        "Identyfikacja modułu | Module identification\n" +
        "Odczyt bloków pomiarowych | Read measuring blocks\n" +
        "Odczyt bloków zakończony kodem | Measuring block read ended with code\n" +
        "Odczyt kodów usterek po kasowaniu | Read fault codes after clearing\n" +
        "Kasowanie kodów usterek | Clear fault codes\n" +
        "Odczyt adaptacji — kanał | Read adaptation — channel\n" +
        "Rozpoczęto: | Started:\n" +
        "kod zakończenia | exit code\n" +
        "Potwierdź operację: | Confirm operation:\n" +
        "Adres modułu: | Module address:\n" +
        "Protokół używany przez bieżącą operację: | Protocol used by the current operation:\n" +
        "Pokaż/ukryj na wykresie: | Show/hide on chart:\n" +
        "Podaj dodatnią liczbę całkowitą. | Enter a positive integer.\n" +
        "Podaj liczbę od 1 do | Enter a number from 1 to\n" +
        "musi mieć numer 0–255. | must be numbered 0–255.\n" +
        "Odczytane błędy: | Faults read:\n" +
        "Błędy pozostałe po kasowaniu: | Faults remaining after clearing:\n" +
        "Brak zapisanych kodów usterek | No stored fault codes\n" +
        "Brak osadzonego składnika: | Missing embedded component:\n" +
        "Liczba wszystkich pilotów: | Total number of remotes:\n" +
        "Kończenie testów… | Ending tests…\n" +
        "Kończenie... | Finishing...\n" +
        "Nawiązywanie komunikacji… | Establishing communication…\n" +
        "Następny | Next\n" +
        "Kasuj błędy | Clear faults\n" +
        "Opis błędu | Fault description\n" +
        "Rodzaj / występowanie | Type / occurrence\n" +
        "Prędkość | Speed\n" +
        "Brzęczyk | Buzzer\n" +
        "Kontrolka pasa bezpieczeństwa | Seat belt warning lamp\n" +
        "Kontrolka płynu spryskiwaczy | Washer fluid warning lamp\n" +
        "Test segmentów wyświetlacza | Display segment test\n" +
        "domyślne | default\n" +
        "próbki | samples\n" +
        "Średnia | Average\n" +
        "BŁĘDNA | INVALID\n" +
        "Błąd | Error\n" +
        "HW46: ECU odpowiada KWP2000 (6B 8F), zamiast sesji identyfikacji KWP1281. | HW46: ECU replies with KWP2000 (6B 8F), not the KWP1281 identification session.\n" +
        "Nie znaleziono | Not found\n" +
        "Nieprawidłowy rozmiar pliku Flash ME7.\\nDozwolone: 512 KB (ME7.1) lub 1 MB (ME7.5). | Invalid ME7 Flash file size.\\nAllowed: 512 KB (ME7.1) or 1 MB (ME7.5).\n" +
        "Nieprawidłowy rozmiar pliku Flash ME7.1.\\nDozwolone rozmiary: 512 KB lub 1 MB. | Invalid ME7.1 Flash file size.\\nAllowed sizes: 512 KB or 1 MB.\n" +
        "Adaptacja kluczy wymaga PIN i liczby kluczy 1–8. | Key adaptation requires a PIN and a key count of 1–8.\n" +
        "Aktywacja Multimap wymaga profilu EDC15 i poprawnego ID ECU. | Multimap activation requires the EDC15 profile and a valid ECU ID.\n" +
        "Automatyczne rozpoznawanie protokolu grup wymaga 10400 Bd i adresu ECU 01. | Automatic group protocol detection requires 10400 Bd and ECU address 01.\n" +
        "EEPROM HW46: wymagane firmware 1.96, ECU 019 i adres 01. Nie uruchomiono loadera. | HW46 EEPROM: firmware 1.96, ECU 019 and address 01 required. Loader not started.\n" +
        "HW46/019: testowy zapis Flash FAST i EEPROM wymaga firmware 1.96, backupu i odzysku BOOT. | HW46/019: experimental Flash FAST and EEPROM programming requires firmware 1.96, a backup and BOOT recovery.\n" +
        "HEX HW46: brak lokalnego echa keywordu $ | HEX HW46: no local keyword echo $\n" +
        "HEX: brak zweryfikowanej identyfikacji kabla przed uruchomieniem K-Line. | HEX: no verified cable identity before starting K-Line.\n" +
        "HEX: tryb inteligentny potwierdzony; kabel jest gotowy dla CAN/VCDS. | HEX: intelligent mode confirmed; cable ready for CAN/VCDS.\n" +
        "HEX: zapisano i potwierdzono tryb inteligentny 02. | HEX: intelligent mode 02 saved and confirmed.\n" +
        "HEX: zapisano i potwierdzono tryb przezroczysty 00. | HEX: transparent mode 00 saved and confirmed.\n" +
        "HW46 TEST: brak A3/55 przy | HW46 TEST: no A3/55 at\n" +
        "HW46 TEST: wymagane ECU 019, adres 01, profil 9600 Bd i HW46 firmware 1.96. | HW46 TEST: ECU 019, address 01, 9600 Bd profile and HW46 firmware 1.96 required.\n" +
        "ID nie pasuje do profilu EDC15 038906012/019. Nie uruchomiono loadera. | ID does not match EDC15 038906012/019. Loader not started.\n" +
        "Kod odmowy nie rozstrzyga przyczyny; wyeksportuj log. | The rejection code does not determine the cause; export the log.\n" +
        "Nie rozpoznano protokolu ECU dla odczytu grup pomiarowych. | ECU protocol for reading measuring groups was not recognised.\n" +
        "Nie udaĹ‚o siÄ™ ponownie uruchomiÄ‡ sesji KWP2000 ME7.5. | Could not restart the ME7.5 KWP2000 session.\n" +
        "Nie udaĹ‚o siÄ™ uruchomiÄ‡ sesji KWP2000 ME7.5. | Could not start the ME7.5 KWP2000 session.\n" +
        "Nie uruchomiono konfiguracji FTDI z uprawnieniami administratora. | FTDI configuration with administrator privileges was not started.\n" +
        "Zmiana FTDI wymaga uruchomienia LANVIVIOKombajn.exe, nie dotnet.exe. | Changing FTDI settings requires LANVIVIOKombajn.exe, not dotnet.exe.\n" +
        "Nie zapisano ustawienia FTDI (kod | FTDI setting not saved (code\n" +
        "Nie uruchomiono loadera ani odczytu PIN/EEPROM. | No loader or PIN/EEPROM read was started.\n" +
        "Nie znaleziono firmware | Firmware not found\n" +
        "Nie znaleziono pliku EEPROM ME7.1. | ME7.1 EEPROM file not found.\n" +
        "Nie znaleziono pliku EEPROM ME7.5. | ME7.5 EEPROM file not found.\n" +
        "Nie znaleziono pliku Flash EDC15. | EDC15 Flash file not found.\n" +
        "Nie znaleziono pliku Flash ME7.1. | ME7.1 Flash file not found.\n" +
        "Nie znaleziono pliku Flash ME7.5. | ME7.5 Flash file not found.\n" +
        "Nie odczytano PIN licznika. | Cluster PIN was not read.\n" +
        "Nie otrzymano potwierdzonego PIN licznika. | No confirmed cluster PIN received.\n" +
        "Zidentyfikowany licznik nie jest VDO. Operacja zatrzymana. | Identified cluster is not VDO. Operation stopped.\n" +
        "Najpierw wybierz profil ECU na stronie Start. | Select an ECU profile on the Home page first.\n" +
        "Ta kompilacja nie ma chronionego silnika. | This build has no protected engine.\n" +
        "Test zapisu RAM wymaga kabla HW46/1.96 i poprawnego ID ECU 019. Bez uruchamiania loadera. | RAM write test requires HW46/1.96 and valid ECU 019 ID. Loader not started.\n" +
        "Odczyt PIN ECU wymaga profilu EDC15. | Reading ECU PIN requires the EDC15 profile.\n" +
        "Odczyt EEPROM zakończony pomyślnie. Plik zapisano. | EEPROM read completed successfully. File saved.\n" +
        "Plik zapisany i sprawdzony przed zapisem ECU: | File saved and checked before ECU programming:\n" +
        "Pobrany EXE nie odpowiada wersji z version.txt. | Downloaded EXE does not match version.txt.\n" +
        "Podaj co najmniej jeden numer grupy ME7.5. | Enter at least one ME7.5 group number.\n" +
        "Podaj od jednej do trzech grup 1–255. | Enter one to three groups numbered 1–255.\n" +
        "USB/K-Line: brak odpowiedzi w czasie | USB/K-Line: no response within\n" +
        "Informacje o pliku EEPROM | EEPROM file information\n" +
        "Kontrola pliku EEPROM ME7.1 | ME7.1 EEPROM file check\n" +
        "Modyfikacja pliku EEPROM ME7.1 | ME7.1 EEPROM file modification\n" +
        "Patchowanie pliku Multimap EDC15 | Patching an EDC15 Multimap file\n" +
        "Błąd zapisu odczytanego pliku | Error saving the read file\n" +
        "Błąd zapisu pliku | File save error\n" +
        "EDC15 EEPROM Tool: edycja IMMO, PIN i przebiegu w pliku VAG 24C04. Zapisuje nowy BIN; nie programuje ECU. | EDC15 EEPROM Tool: edit IMMO, PIN and mileage in VAG 24C04 files. Saves a new BIN; does not program the ECU.\n" +
        "EDC15 EEPROM — wybierz plik 512 B | EDC15 EEPROM — select a 512 B file\n" +
        "Nie wybrano pliku EEPROM | No EEPROM file selected\n" +
        "Nie zapisano logu CSV: | CSV log not saved:\n" +
        "Log CSV — zapis aktywny | CSV log — recording\n" +
        "Zapisano nowy plik EEPROM: | Saved new EEPROM file:\n" +
        "Zapisz jako nowy plik. | Save as a new file.\n" +
        "Zapisz nowy plik EEPROM | Save a new EEPROM file\n" +
        "Zapisz nowy plik Multimap | Save a new Multimap file\n" +
        "Zapisz odczytany plik | Save read file\n" +
        "Wybierz plik logu CSV | Select a CSV log file\n" +
        "Wybierz EEPROM licznika (DASH) | Select cluster EEPROM (DASH)\n" +
        "Wybierz EEPROM sterownika silnika (ECU) | Select engine ECU EEPROM\n" +
        "Wybierz port COM, HEX USB lub MPPS V18. | Select a COM port, HEX USB or MPPS V18.\n" +
        "Wybierz port COM. | Select a COM port.\n" +
        "Wybierz interfejs K-Line. | Select a K-Line interface.\n" +
        "Wybierz rodzaj pliku | Select file type\n" +
        "Wybierz ECU EDC15VM / P+. | Select EDC15VM / P+ ECU.\n" +
        "Wybrano: | Selected:\n" +
        "Wybierz plik EEPROM | Select EEPROM file\n" +
        "Wybierz plik | Select file\n" +
        "Wybierz EEPROM | Select EEPROM\n" +
        "Wybierz Flash | Select Flash\n" +
        "Plik CSV: | CSV file:\n" +
        "Plik Flash | Flash file\n" +
        "Plik EEPROM | EEPROM file\n" +
        "Plik binarny | Binary file\n" +
        "Nieprawidłowy rozmiar pliku.\\nWymagane: | Invalid file size.\\nRequired:\n" +
        "Nie zmodyfikowano pliku ani ECU. | File and ECU unchanged.\n" +
        "Nie utworzono obrazu wynikowego. | No output image created.\n" +
        "Plik bez zmian. | File unchanged.\n" +
        "EDC15 Multimap: aktywny profil | EDC15 Multimap: active profile\n" +
        "EDC15 Multimap: analiza wejsc wymaga 524288 B; obraz ma | EDC15 Multimap: input analysis requires 524288 B; image size is\n" +
        "EDC15 Multimap: brak podpisu V4.1 w codeblocku | EDC15 Multimap: no V4.1 signature in codeblock\n" +
        "EDC15 Multimap: nie mozna bezpiecznie wyznaczyc wejsc sterowania; | EDC15 Multimap: control inputs cannot be safely determined;\n" +
        "EDC15 Multimap: nierozpoznany profil | EDC15 Multimap: unrecognised profile\n" +
        "EDC15 Multimap: profil | EDC15 Multimap: profile\n" +
        "ma zmieniony obszar pomiedzy wspolnym kodem i bankami 48 KiB | has a modified area between common code and 48 KiB banks\n" +
        "niezgodne wypelnienie naglowka lub referencja IROM starszego 012 | early 012 header padding or IROM reference mismatch\n" +
        "niezgodny wzorzec DPP selektora dla bankow 48 KiB | unexpected selector DPP pattern for 48 KiB banks\n" +
        "ma profil | has profile\n" +
        "aktywny profil | active profile\n" +
        "nie wykonano konwersji aktywnego obrazu. | no conversion of the active image was performed.\n" +
        "nie zawiera hooka selektora | does not contain the selector hook\n" +
        "nie zawiera selektora | does not contain a selector\n" +
        "obszar 0x1A000 przeznaczony na selektor nie jest pusty | selector area 0x1A000 is not empty\n" +
        "profil nie zawiera jednoznacznego miejsca hooka selektora | profile has no unambiguous selector hook location\n" +
        "regresja 012HE/4924: wynik nie odtwarza zweryfikowanego obrazu; | 012HE/4924 regression: output does not reproduce the verified image;\n" +
        "regresja ORI: wynik nie odtwarza potwierdzonego obrazu | ORI regression: output does not reproduce the confirmed image\n" +
        "regresja Stage 1: wynik nie odtwarza potwierdzonego obrazu | Stage 1 regression: output does not reproduce the confirmed image\n" +
        "selektor nie ma jednoznacznego pola: | selector has no unambiguous field:\n" +
        "wejscia binarne nie maja roznych adresow RAM | binary inputs do not have distinct RAM addresses\n" +
        "nie zawiera potwierdzonego hooka | does not contain the confirmed hook\n" +
        "nie zawiera potwierdzonego selektora | does not contain the confirmed selector\n" +
        "; callback nie jest aktywny. | ; callback is inactive.\n" +
        "; kasowanie Flash nie zostalo rozpoczete | ; Flash erase was not started\n" +
        "; trybu K-Line nie uruchomiono. | ; K-Line mode was not started.\n" +
        "RAM nie zostal przekierowany. | RAM was not redirected.\n" +
        "nie nadeszlo w pierwszych 64 bajtach. | not received within the first 64 bytes.\n" +
        "nie powiodla sie. | failed.\n" +
        "wymaga uruchomienia programu z predkoscia 10400 Bd. | requires starting the app at 10400 Bd.\n" +
        "Komfort: zapis i odczyt kontrolny | Comfort: programming and read-back\n" +
        "/8, rozpoczynam zapis fabryczny | /8, starting factory programming\n" +
        "Brak poprawnego pliku EEPROM 512 B. | No valid 512 B EEPROM file.\n" +
        "ME7.1 Flash: wymagany plik 512 KiB lub 1 MiB. | ME7.1 Flash: a 512 KiB or 1 MiB file is required.\n" +
        "ME7.1 Flash: zapisano | ME7.1 Flash: programmed\n" +
        "ME7.1: druga inicjalizacja nie uruchomila KWP2000 (KW | ME7.1: second initialisation did not start KWP2000 (KW\n" +
        "ME7.1: niejednoznaczne stronicowanie 1 MiB (obie proby identyczne); odczyt zatrzymany. | ME7.1: ambiguous 1 MiB paging (both probes identical); read stopped.\n" +
        "ME7.1: plik ma | ME7.1: file size is\n" +
        "ME7.5 EEPROM: IMMO OFF - zapis tylko stron 0x10 i 0x20 | ME7.5 EEPROM: IMMO OFF - programming only pages 0x10 and 0x20\n" +
        "ME7.5 EEPROM: IMMO ON - zapis tylko stron 0x10 i 0x20 | ME7.5 EEPROM: IMMO ON - programming only pages 0x10 and 0x20\n" +
        "ME7.5 EEPROM: nie mozna przeliczyc sum kontrolnych IMMO. | ME7.5 EEPROM: cannot calculate IMMO checksums.\n" +
        "ME7.5 EEPROM: nie mozna zweryfikowac przywrocenia wskaznika KWP | ME7.5 EEPROM: cannot verify KWP pointer restoration\n" +
        "ME7.5 EEPROM: nie przywrocono wskaznika tablicy KWP | ME7.5 EEPROM: KWP table pointer was not restored\n" +
        "ME7.5 EEPROM: odczyt fizycznego 95040 | ME7.5 EEPROM: reading physical 95040\n" +
        "ME7.5 EEPROM: plik musi miec dokladnie 512 bajtow, ma | ME7.5 EEPROM: file must be exactly 512 bytes, actual size is\n" +
        "ME7.5 EEPROM: plik nie zawiera poprawnej struktury 95040/VIN. | ME7.5 EEPROM: file does not contain a valid 95040/VIN structure.\n" +
        "ME7.5 EEPROM: probny odczyt fizycznego 95040 jest pusty. | ME7.5 EEPROM: physical 95040 probe read is empty.\n" +
        "ME7.5 EEPROM: weryfikacja pliku do zapisu | ME7.5 EEPROM: verifying input file\n" +
        "ME7.5 EEPROM: weryfikacja zapisu RAM nie powiodla sie przy 0x | ME7.5 EEPROM: RAM write verification failed at 0x\n" +
        "ME7.5 EEPROM: zapis zmienionych stron | ME7.5 EEPROM: programming changed pages\n" +
        "ME7.5 Flash: ECU nie potwierdzilo sesji programowania 0x85. | ME7.5 Flash: ECU did not acknowledge programming session 0x85.\n" +
        "ME7.5 Flash: ECU nie przyjelo limitow czasowych 83 03. | ME7.5 Flash: ECU did not accept timing limits 83 03.\n" +
        "ME7.5 Flash: ECU nie zwrocilo identyfikacji wymaganej przed zapisem. | ME7.5 Flash: ECU did not return the identification required before programming.\n" +
        "ME7.5 Flash: kompresor Bosch nie przesunal danych. | ME7.5 Flash: Bosch compressor did not advance the data.\n" +
        "ME7.5 Flash: nie mozna uruchomic sesji diagnostycznej. | ME7.5 Flash: cannot start a diagnostic session.\n" +
        "ME7.5 Flash: wymagany jest plik BIN 1 MB (1048576 B), ma | ME7.5 Flash: a 1 MB (1048576 B) BIN file is required, actual size is\n" +
        "ME7.5 Flash: zapis fabryczny zakonczony i zweryfikowany | ME7.5 Flash: factory programming completed and verified\n" +
        "ME7.5 KWP2000 wymaga 10400 Bd i adresu ECU 01. | ME7.5 KWP2000 requires 10400 Bd and ECU address 01.\n" +
        "ME7.5 nie zwrocil poprawnego seed SecurityAccess. | ME7.5 did not return a valid SecurityAccess seed.\n" +
        "ME7.5 odrzucil odczyt lokalnego ID F0. | ME7.5 rejected local ID F0 reading.\n" +
        "ME7.5 wymaga zakresu 0x0 0x100000 (1 MiB). | ME7.5 requires range 0x0 0x100000 (1 MiB).\n" +
        "UWAGA: nie przywrocono stanu KWP/RAM; odlacz zasilanie ECU: | WARNING: KWP/RAM state was not restored; disconnect ECU power:\n" +
        "[ME7.1] Identyfikacja KW1281 zakończona: kodowanie | [ME7.1] KW1281 identification complete: coding\n" +
        "Zapisuje wybrany plik EEPROM do sterownika EDC15VMP+ przez OBD. | Programs the selected EEPROM file into EDC15VMP+ over OBD.\n" +
        "Zapisuje plik 512 B do EEPROM 24C04 EDC15VMP+ w trybie BOOT MODE. | Programs a 512 B file into EDC15VMP+ 24C04 EEPROM in BOOT MODE.\n" +
        "Zapisuje plik 512 B do EEPROM 95040 ME7.1/ME7.5 w trybie BOOT MODE. | Programs a 512 B file into ME7.1/ME7.5 95040 EEPROM in BOOT MODE.\n" +
        "Kanał 0–255; odczyt nie zmienia danych ECU. | Channel 0–255; reading does not change ECU data.\n" +
        "Rozpoczyna odczyt lub stosuje zmienione numery grup. | Starts reading or applies changed group numbers.\n" +
        "Wstrzymuje tylko zapis CSV; odczyt grup pozostaje aktywny. | Pauses CSV recording only; group reading continues.\n" +
        "Wybiera plik EEPROM BIN lub E2P i odczytuje jego status. | Selects an EEPROM BIN or E2P file and reads its status.\n" +
        "Tworzy nowy plik EEPROM z podanym 17-znakowym numerem VIN. | Creates a new EEPROM file with the specified 17-character VIN.\n" +
        "Aktywuj | Activate\n" +
        "INTERFEJS | INTERFACE\n" +
        "Magistrala: | Bus:\n" +
        "Wybrano profil: | Selected profile:\n" +
        "Podgląd logu CSV | CSV log viewer\n" +
        "Otwórz inny plik | Open another file\n" +
        "Parametry wykresu — zaznacz w nagłówkach kolumn: | Chart parameters — select in the column headers:\n" +
        "Wyczyść zaznaczenie | Clear selection\n" +
        "Zmień oś jednostki | Change unit axis\n" +
        "Kółko: zoom czasu; Ctrl+kółko: obie skale. Spacja + przeciągnięcie: przesuń wykres. Przeciągnij: zaznacz zakres. Ctrl: dodaj zaznaczenie. Dwuklik: reset. | Wheel: time zoom; Ctrl+wheel: both scales. Space+drag: pan. Drag: select range. Ctrl: add selection. Double-click: reset.\n" +
        "Twój identyfikator sprzętowy | Your hardware ID\n" +
        "Aby uzyskać klucz, napisz na | To obtain a key, email\n" +
        "Protokół używany przez bieżącą operację | Protocol used by the current operation\n" +
        "Odśwież porty | Refresh ports\n" +
        "Pobierz wydanie z serwera, także z takim samym numerem wersji. | Download the server release, including the same version number.\n" +
        "Wybór Sterownika | ECU selection\n" +
        "Wybiera profil EDC15VM/P+ i komunikację diagnostyczną 9600 Bd. | Selects EDC15VM/P+ with 9600 Bd diagnostics.\n" +
        "Wybiera profil Bosch ME7.5 i komunikację diagnostyczną 10400 Bd. | Selects Bosch ME7.5 with 10400 Bd diagnostics.\n" +
        "Wybiera profil Bosch ME7.1 i komunikację diagnostyczną 10400 Bd. | Selects Bosch ME7.1 with 10400 Bd diagnostics.\n" +
        "Wybiera profil EDC16U31. HEX używa CAN w diagnostyce i K-Line przy operacjach pamięci. | Selects EDC16U31. HEX uses CAN for diagnostics and K-Line for memory operations.\n" +
        "Odczytuje numer ECU, wersję oprogramowania, kodowanie i numer WSC. | Reads ECU number, software version, coding and WSC.\n" +
        "Otwiera procedury OBD dostępne dla wybranego sterownika. | Opens OBD procedures for the selected ECU.\n" +
        "Silniki komunikacyjne pozostają oddzielone od interfejsu. Wybierz port COM i profil ECU. | Communication engines are separate from the UI. Select a COM port and ECU profile.\n" +
        "Identyfikuje sterownik EDC15VMP+ pod adresem 01 z prędkością 9600 Bd. | Identifies EDC15VMP+ at address 01 and 9600 Bd.\n" +
        "Identyfikuje sterownik ME7 pod adresem 01 z prędkością 10400 Bd. | Identifies ME7 at address 01 and 10400 Bd.\n" +
        "Dostępne procedury dla wybranej rodziny sterownika. | Available procedures for the selected ECU family.\n" +
        "Odczytuje pamięć EEPROM sterownika EDC15VMP+ przez OBD. | Reads EDC15VMP+ EEPROM over OBD.\n" +
        "Aktywuje obsługę tempomatu przez login serwisowy 11463. | Enables cruise control using service login 11463.\n" +
        "Wyłącza obsługę tempomatu przez login serwisowy 16167. | Disables cruise control using service login 16167.\n" +
        "Pamięć tylko do odczytu | Read-only memory\n" +
        "Odczytuje pełny Flash 1 MB sterownika ME7.5 przez OBD. | Reads complete 1 MB ME7.5 Flash over OBD.\n" +
        "Zapisuje Flash 1 MB sterownika ME7.5 przez fabryczną procedurę OBD. | Programs 1 MB ME7.5 Flash using the factory OBD procedure.\n" +
        "Odczytuje pełne 512 B EEPROM 95040 sterownika ME7.5. | Reads complete 512 B ME7.5 95040 EEPROM.\n" +
        "Odczytuje pełne 512 B EEPROM 95040 sterownika ME7.1. | Reads complete 512 B ME7.1 95040 EEPROM.\n" +
        "Zapisuje zmienione strony EEPROM 95040 ME7.5 i wykonuje weryfikację 512 B. | Programs changed ME7.5 95040 EEPROM pages and verifies 512 B.\n" +
        "Zapisuje zmienione strony EEPROM 95040 ME7.1 i wykonuje weryfikację 512 B. | Programs changed ME7.1 95040 EEPROM pages and verifies 512 B.\n" +
        "Odczytuje 32 KB wewnętrznej pamięci iROM procesora EDC15VMP+ w trybie BOOT MODE. | Reads 32 KB internal EDC15VMP+ processor iROM in BOOT MODE.\n" +
        "Odczytuje zewnętrzny Flash 512 KB EDC15VMP+ w trybie BOOT MODE. | Reads external 512 KB EDC15VMP+ Flash in BOOT MODE.\n" +
        "Zapisuje zewnętrzny Flash 512 KB EDC15VMP+ w trybie BOOT MODE. | Programs external 512 KB EDC15VMP+ Flash in BOOT MODE.\n" +
        "Odczytuje 32 KB wewnętrznej pamięci ROM procesora ME7.1 lub ME7.5 w trybie BOOT MODE. | Reads 32 KB internal ME7.1/ME7.5 processor ROM in BOOT MODE.\n" +
        "Odczytuje zewnętrzny Flash 512 KB sterownika ME7.1 w trybie BOOT MODE. | Reads external 512 KB ME7.1 Flash in BOOT MODE.\n" +
        "Odczytuje zewnętrzny Flash 1 MB sterownika ME7.5 w trybie BOOT MODE. | Reads external 1 MB ME7.5 Flash in BOOT MODE.\n" +
        "Zapisuje Flash ME7 w trybie BOOT. Program rozpoznaje wariant 512 KB lub 1 MB według rozmiaru pliku. | Programs ME7 Flash in BOOT mode. Detects 512 KB or 1 MB from the file size.\n" +
        "Identyfikacja, błędy, kodowanie i adaptacje. | Identification, faults, coding and adaptations.\n" +
        "Kasuje kody usterek i ponownie sprawdza pamięć błędów. | Clears fault codes and checks fault memory again.\n" +
        "Odczytaj adaptację | Read adaptation\n" +
        "Odczytuje wartość wybranego kanału bez zapisu. | Reads the selected channel without programming.\n" +
        "Włącz odczyt i zapis tej grupy. | Enable reading and logging of this group.\n" +
        "Wpisz numer 0–255 i naciśnij Enter, aby zmienić grupę podczas odczytu. | Enter 0–255 and press Enter to change the group during reading.\n" +
        "Następna grupa | Next group\n" +
        "Rozpoczyna lub wznawia zapis bieżących grup do CSV. | Starts or resumes recording current groups to CSV.\n" +
        "Kończy i zapisuje log CSV; podgląd grup nadal działa. | Ends and saves the CSV log; live group preview continues.\n" +
        "Wybiera lokalizację docelowego pliku CSV. | Selects the destination CSV file.\n" +
        "Edycja plików EEPROM ME7 oraz liczników bez nadpisywania pliku źródłowego. | Edit ME7 and cluster EEPROM files without overwriting the source.\n" +
        "Wyświetla pełny status aktualnego pliku EEPROM. | Shows full status of the current EEPROM file.\n" +
        "Tworzy nowy plik EEPROM z włączonym immobilizerem i poprawioną sumą. | Creates a new EEPROM file with IMMO on and corrected checksum.\n" +
        "Tworzy nowy plik EEPROM z wyłączonym immobilizerem i poprawioną sumą. | Creates a new EEPROM file with IMMO off and corrected checksum.\n" +
        "Sprawdza sumę kontrolną i w razie potrzeby tworzy poprawiony plik. | Checks the checksum and creates a corrected file if needed.\n" +
        "Zatrzymuje aktualnie uruchomioną operację komunikacyjną. | Stops the active communication operation.\n" +
        "Usuwa bieżącą zawartość okna logu. | Clears the current log window.\n" +
        "Protokół | Protocol\n" +
        "Wszystkie pliki | All files\n" +
        "Pliki EEPROM | EEPROM files\n" +
        "Plik EEPROM BIN | EEPROM BIN file\n" +
        "Plik BIN | BIN file\n" +
        "ECU — wyłącz i włącz zapłon | ECU — switch ignition off and on\n" +
        "EDC15 — nie można sprawdzić pliku | EDC15 — cannot check file\n" +
        "EDC15 — plik nie został zatwierdzony | EDC15 — file was not approved\n" +
        "Błąd integralności APK: | APK integrity error:\n" +
        "Błąd zamknięcia USB: | USB close error:\n" +
        "Wartość żądana: | Requested value:\n" +
        "Kasowanie kodów usterek — oczekiwanie na moduł | Clearing fault codes — waiting for module\n" +
        "Moduł komfortu — test wyjść ( | Comfort module — output test (\n" +
        "Odczyt bloków pomiarowych nie jest dostępny dla tego profilu silnika. Możesz wybrać inny moduł. | Measuring block reading is unavailable for this engine profile. You can select another module.\n" +
        "Otwórz log CSV | Open CSV log\n" +
        "Pełny odczyt Flash EDC16U31 | Full EDC16U31 Flash read\n" +
        "Plik Multimap gotowy. | Multimap file ready.\n" +
        "Dopiero potem wybierz OK, aby rozpocząć zapis. | Then select OK to start programming.\n" +
        "Anuluj kończy bez zapisu. | Cancel exits without programming.\n" +
        "Program odczyta Flash, zachowa kopię i przygotuje Multimap. Przed zapisem poprosi o wyłączenie i włączenie zapłonu. | The app will read Flash, retain a backup and prepare Multimap. It will request an ignition cycle before programming.\n" +
        "Nie odłączaj interfejsu podczas transmisji. | Do not disconnect the interface during transmission.\n" +
        "VAG EDC15P / P+ / VM+ · 24C04 512 B. Operacje tylko na pliku, bez połączenia z ECU. | VAG EDC15P / P+ / VM+ · 24C04 512 B. File operations only; no ECU connection.\n" +
        "program komunikacyjny zgłosił błąd — szczegóły w logu. | the communication engine reported an error — see the log.\n" +
        "Przed zapisem pamięci zachowaj własny backup. | Keep your own backup before memory programming.\n" +
        "Nie odłączaj USB ani zasilania w trakcie. | Do not disconnect USB or power during the operation.\n" +
        "Po nieudanym teście RAM, przed kolejną próbą wyłącz i włącz zapłon. Zapis ECU pozostaje zablokowany. | After a failed RAM test, switch ignition off and on before retrying. ECU programming remains blocked.\n" +
        "Przed kolejną próbą zakończ operację, wyłącz i włącz zapłon oraz podłącz ponownie kabel. | Before retrying, end the operation, switch ignition off and on, and reconnect the cable.\n" +
        "Stały most testowy nie przyjmuje poleceń zakończenia. Flagi startowej 02 nie zmieniano. | The persistent test bridge does not accept closing commands. Boot flag 02 was not changed.\n" +
        "Brak obsługi testu stałej sesji HW46. | HW46 persistent session testing is unsupported.\n" +
        "HW46 TEST PASS: stały most K1 odpowiedział po 2/5/35 s ciszy; Flash/EEPROM nie zapisano. | HW46 TEST PASS: persistent K1 bridge replied after 2/5/35 s silence; Flash/EEPROM not programmed.\n" +
        "HW46 TEST: ECU odrzuciło wejście w sesję ( | HW46 TEST: ECU rejected session entry (\n" +
        "HW46 TEST: brak KWP2000; loader nie został wysłany. | HW46 TEST: no KWP2000; loader not sent.\n" +
        "HW46 TEST: brak potwierdzenia flagi 02 przed przełączeniem. | HW46 TEST: flag 02 not confirmed before switching.\n" +
        "HW46 TEST: brak potwierdzenia zakończenia loadera RAM. | HW46 TEST: RAM loader exit unconfirmed.\n" +
        "HW46 TEST: niepotwierdzony tryb lub nieodebrane dane; bez przełączenia kabla. | HW46 TEST: unconfirmed mode or unread data; no cable switching.\n" +
        "HW46 TEST: nieprawidłowe potwierdzenie A4. | HW46 TEST: invalid A4 acknowledgement.\n" +
        "HW46 TEST: po zakończeniu operacji odłącz kabel od USB i OBD/zasilania, następnie podłącz ponownie. | HW46 TEST: after the operation ends, disconnect the cable from USB and OBD/power, then reconnect.\n" +
        "HW46 TEST: wymagany natywny HW46 i ID ECU 019; loader nie został wysłany. | HW46 TEST: native HW46 and ECU 019 ID required; loader not sent.\n" +
        "HW46 native WRITE: wymagany HW46/1.96 i ID ECU 019; loader nie został wysłany. | HW46 native WRITE: HW46/1.96 and ECU 019 ID required; loader not sent.\n" +
        "bez zmiany poziomów. 2200 ms ciszy, potem pojedyncze lokalne A0. Bez resetu kabla i bez zapisu flagi 00. | levels unchanged. 2200 ms silence, then a single local A0. No cable reset or flag 00 write.\n" +
        "Silnik wyłączony, zapłon włączony, stabilne zasilanie. Test trwa około minuty; przez 35 s celowo nie ma transmisji. Test wymaga sprawnego, odpowiadającego ECU. Po błędzie nie ponawia ani nie resetuje ECU automatycznie. | Engine off, ignition on, stable power. Test takes about a minute; 35 s silence is intentional. A working, responding ECU is required. No automatic retry or ECU reset after an error.\n" +
        "Wartość | Value\n" +
        "Zapisz pełny Flash EDC16U31 | Save complete EDC16U31 Flash\n" +
        "Zapisz EEPROM z poprawioną sumą | Save EEPROM with corrected checksum\n" +
        "Wybierz nazwę kopii Flash przed aktywacją | Choose the pre-activation Flash backup name\n" +
        "Wybierz pełny Flash EDC15 512 KB | Select a complete 512 KB EDC15 Flash\n" +
        "Przygotowanie dwóch bloków Flash | Preparing two Flash blocks\n" +
        "Nie usunięto tymczasowej kopii BIN: | Temporary BIN copy not deleted:\n" +
        "Nie usunięto pliku tymczasowego: | Temporary file not deleted:\n" +
        "Nie można uruchomić | Cannot start\n" +
        "Nie znaleziono potwierdzonej wartości w odpowiedzi ECU. | No confirmed value in the ECU response.\n" +
        "Nie udało się otworzyć przeglądarki. Otwórz grupę ręcznie: | Could not open the browser. Open the group manually:\n" +
        "zajęty | busy\n" +
        "zmodyfikuje pamięć EEPROM sterownika. | will modify ECU EEPROM.\n" +
        "Zapewnij stabilne zasilanie ECU. | Ensure stable ECU power.\n" +
        "Uwaga: kopie danych różnią się. Tylko edytowane pola zostaną zmienione w obu kopiach. | Warning: paired copies differ. Only edited fields will be updated in both copies.\n" +
        "Nieobsługiwany lub uszkodzony układ danych: edycja zablokowana. Sprawdź oryginalny odczyt. | Unsupported or damaged layout: editing is disabled. Check the original dump.\n" +
        "Oryginał pozostaje bez zmian. VIN i IMMO ID są tylko do odczytu. | The original is preserved. VIN and IMMO ID are read-only.\n" +
        "Checksum pliku | File checksum\n" +
        "Checksum pliku offline | Offline file checksum\n" +
        "EDC15VM/P+ · pełny Flash 512 KiB. Bez połączenia z ECU i bez nadpisywania oryginału. | EDC15VM/P+ · complete 512 KiB Flash. No ECU connection and no overwrite of the original.\n" +
        "Kontrola i korekta sum | Check and correct checksums\n" +
        "Program rozpoznaje tylko sprawdzone układy EDC15. Nierozpoznany plik nie otrzyma oznaczenia CS_OK. | Only verified EDC15 layouts are recognised. Unknown files are never marked CS_OK.\n" +
        "Wybierz plik BIN | Select BIN file\n" +
        "Napraw i zapisz kopię CS_OK | Correct and save a CS_OK copy\n" +
        "Nie wybrano pliku. | No file selected.\n" +
        "Wybierz pełny obraz Flash EDC15. | Select a complete EDC15 Flash image.\n" +
        "Wynik sprawdzenia pojawi się tutaj. | The check result will appear here.\n" +
        "CS_OK potwierdza wyłącznie sumy rozpoznanego pliku. Nie potwierdza zgodności z ECU ani bezpieczeństwa kalibracji. | CS_OK confirms only the checksums of a recognised image. It does not confirm ECU compatibility or calibration safety.\n" +
        "Pełny plik 512 KiB. Kontrola offline bez kabla; oryginał pozostaje bez zmian. Obsługiwane są tylko rozpoznane układy. | Complete 512 KiB file. Offline check without a cable; the original stays unchanged. Only recognised layouts are supported.\n" +
        "Wybierz plik BIN i sprawdź sumy | Select a BIN file and check checksums\n" +
        "Sprawdź checksum Flash EDC15 | Check EDC15 Flash checksum\n" +
        "Zapisz kopię CS_OK | Save a CS_OK copy\n" +
        "CS_OK potwierdza tylko sumy rozpoznanego pliku, nie zgodność z ECU ani bezpieczeństwo kalibracji. | CS_OK confirms only checksums of a recognised image, not ECU compatibility or calibration safety.";

    /// <summary>
    /// Whole-text translations, keyed with StringComparer.Ordinal, so matching is case-sensitive
    /// and culture-independent and ignores nothing, not even trailing spaces or \r. The indexer
    /// initialiser assigns rather than adds, so a repeated key keeps the last value and does not
    /// throw. Some entries map an accessor to itself, for example StringAt638 to StringAt638. A hit
    /// on such a key returns the input unchanged and skips every later pass. The key StringAt843
    /// maps to StringAt505, which is also a key. Lookups never chain, so that hit returns the value
    /// of StringAt505 as it stands. English consults this table on the raw text, EnglishProse on
    /// the masked text, and the per-line pass on each line.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, string> Exact = new Dictionary<string, string>(StringComparer.Ordinal)
    {
        [Cp34EepromCompletedPolish] = Cp34EepromCompletedEnglish,
        [StringTable.StringAt505()] = StringTable.StringAt506(),
        [StringTable.StringAt507()] = StringTable.StringAt508(),
        [StringTable.StringAt509()] = StringTable.StringAt510(),
        [StringTable.StringAt511()] = StringTable.StringAt512(),
        [StringTable.StringAt513()] = StringTable.StringAt514(),
        [StringTable.StringAt515()] = StringTable.StringAt516(),
        [StringTable.StringAt517()] = StringTable.StringAt518(),
        [StringTable.StringAt519()] = StringTable.StringAt520(),
        [StringTable.StringAt521()] = StringTable.StringAt522(),
        [StringTable.StringAt523()] = StringTable.StringAt524(),
        [StringTable.StringAt525()] = StringTable.StringAt526(),
        [StringTable.StringAt527()] = StringTable.StringAt528(),
        [StringTable.StringAt529()] = StringTable.StringAt530(),
        [StringTable.StringAt531()] = StringTable.StringAt532(),
        [StringTable.StringAt533()] = StringTable.StringAt534(),
        [StringTable.StringAt160()] = StringTable.StringAt535(),
        [StringTable.StringAt536()] = StringTable.StringAt537(),
        [StringTable.StringAt538()] = StringTable.StringAt539(),
        [StringTable.StringAt540()] = StringTable.StringAt541(),
        [StringTable.StringAt542()] = StringTable.StringAt543(),
        [StringTable.StringAt163()] = StringTable.StringAt544(),
        [StringTable.StringAt158()] = StringTable.StringAt545(),
        [StringTable.StringAt546()] = StringTable.StringAt547(),
        [StringTable.StringAt548()] = StringTable.StringAt549(),
        [StringTable.StringAt550()] = StringTable.StringAt551(),
        [StringTable.StringAt552()] = StringTable.StringAt553(),
        [StringTable.StringAt554()] = StringTable.StringAt555(),
        [StringTable.StringAt556()] = StringTable.StringAt557(),
        [StringTable.StringAt558()] = StringTable.StringAt559(),
        [StringTable.StringAt560()] = StringTable.StringAt561(),
        [StringTable.StringAt562()] = StringTable.StringAt563(),
        [StringTable.StringAt564()] = StringTable.StringAt565(),
        [StringTable.StringAt566()] = StringTable.StringAt567(),
        [StringTable.StringAt568()] = StringTable.StringAt569(),
        [StringTable.StringAt570()] = StringTable.StringAt571(),
        [StringTable.StringAt572()] = StringTable.StringAt573(),
        [StringTable.StringAt574()] = StringTable.StringAt575(),
        [StringTable.StringAt576()] = StringTable.StringAt577(),
        [StringTable.StringAt578()] = StringTable.StringAt579(),
        [StringTable.StringAt580()] = StringTable.StringAt581(),
        [StringTable.StringAt582()] = StringTable.StringAt583(),
        [StringTable.StringAt584()] = StringTable.StringAt585(),
        [StringTable.StringAt586()] = StringTable.StringAt587(),
        [StringTable.StringAt588()] = StringTable.StringAt589(),
        [StringTable.StringAt590()] = StringTable.StringAt591(),
        [StringTable.StringAt592()] = StringTable.StringAt593(),
        [StringTable.StringAt594()] = StringTable.StringAt595(),
        [StringTable.StringAt596()] = StringTable.StringAt597(),
        [StringTable.StringAt598()] = StringTable.StringAt599(),
        [StringTable.StringAt600()] = StringTable.StringAt601(),
        [StringTable.StringAt602()] = StringTable.StringAt603(),
        [StringTable.StringAt604()] = StringTable.StringAt605(),
        [StringTable.StringAt606()] = StringTable.StringAt607(),
        [StringTable.StringAt608()] = StringTable.StringAt609(),
        [StringTable.StringAt610()] = StringTable.StringAt611(),
        [StringTable.StringAt612()] = StringTable.StringAt613(),
        [StringTable.StringAt614()] = StringTable.StringAt615(),
        [StringTable.StringAt616()] = StringTable.StringAt617(),
        [StringTable.StringAt618()] = StringTable.StringAt619(),
        [StringTable.StringAt620()] = StringTable.StringAt621(),
        [StringTable.StringAt622()] = StringTable.StringAt623(),
        [StringTable.StringAt624()] = StringTable.StringAt625(),
        [StringTable.StringAt626()] = StringTable.StringAt627(),
        [StringTable.StringAt628()] = StringTable.StringAt629(),
        [StringTable.StringAt630()] = StringTable.StringAt631(),
        [StringTable.StringAt632()] = StringTable.StringAt633(),
        [StringTable.StringAt634()] = StringTable.StringAt635(),
        [StringTable.StringAt636()] = StringTable.StringAt637(),
        [StringTable.StringAt638()] = StringTable.StringAt638(),
        [StringTable.StringAt639()] = StringTable.StringAt639(),
        [StringTable.StringAt640()] = StringTable.StringAt641(),
        [StringTable.StringAt642()] = StringTable.StringAt643(),
        [StringTable.StringAt644()] = StringTable.StringAt645(),
        [StringTable.StringAt646()] = StringTable.StringAt647(),
        [StringTable.StringAt648()] = StringTable.StringAt649(),
        [StringTable.StringAt650()] = StringTable.StringAt651(),
        [StringTable.StringAt652()] = StringTable.StringAt653(),
        [StringTable.StringAt654()] = StringTable.StringAt655(),
        [StringTable.StringAt656()] = StringTable.StringAt657(),
        [StringTable.StringAt658()] = StringTable.StringAt659(),
        [StringTable.StringAt660()] = StringTable.StringAt661(),
        [StringTable.StringAt662()] = StringTable.StringAt663(),
        [StringTable.StringAt664()] = StringTable.StringAt665(),
        [StringTable.StringAt666()] = StringTable.StringAt667(),
        [StringTable.StringAt668()] = StringTable.StringAt668(),
        [StringTable.StringAt669()] = StringTable.StringAt670(),
        [StringTable.StringAt671()] = StringTable.StringAt672(),
        [StringTable.StringAt673()] = StringTable.StringAt674(),
        [StringTable.StringAt675()] = StringTable.StringAt676(),
        [StringTable.StringAt677()] = StringTable.StringAt678(),
        [StringTable.StringAt679()] = StringTable.StringAt680(),
        [StringTable.StringAt681()] = StringTable.StringAt682(),
        [StringTable.StringAt683()] = StringTable.StringAt684(),
        [StringTable.StringAt685()] = StringTable.StringAt686(),
        [StringTable.StringAt687()] = StringTable.StringAt688(),
        [StringTable.StringAt689()] = StringTable.StringAt690(),
        [StringTable.StringAt691()] = StringTable.StringAt692(),
        [StringTable.StringAt693()] = StringTable.StringAt694(),
        [StringTable.StringAt695()] = StringTable.StringAt696(),
        [StringTable.StringAt697()] = StringTable.StringAt698(),
        [StringTable.StringAt699()] = StringTable.StringAt700(),
        [StringTable.StringAt701()] = StringTable.StringAt702(),
        [StringTable.StringAt703()] = StringTable.StringAt704(),
        [StringTable.StringAt705()] = StringTable.StringAt706(),
        [StringTable.StringAt707()] = StringTable.StringAt708(),
        [StringTable.StringAt709()] = StringTable.StringAt710(),
        [StringTable.StringAt711()] = StringTable.StringAt712(),
        [StringTable.StringAt713()] = StringTable.StringAt714(),
        [StringTable.StringAt715()] = StringTable.StringAt716(),
        [StringTable.StringAt717()] = StringTable.StringAt718(),
        [StringTable.StringAt719()] = StringTable.StringAt720(),
        [StringTable.StringAt721()] = StringTable.StringAt722(),
        [StringTable.StringAt723()] = StringTable.StringAt724(),
        [StringTable.StringAt725()] = StringTable.StringAt726(),
        [StringTable.StringAt727()] = StringTable.StringAt728(),
        [StringTable.StringAt729()] = StringTable.StringAt730(),
        [StringTable.StringAt731()] = StringTable.StringAt732(),
        [StringTable.StringAt733()] = StringTable.StringAt734(),
        [StringTable.StringAt735()] = StringTable.StringAt736(),
        [StringTable.StringAt737()] = StringTable.StringAt738(),
        [StringTable.StringAt739()] = StringTable.StringAt740(),
        [StringTable.StringAt741()] = StringTable.StringAt742(),
        [StringTable.StringAt743()] = StringTable.StringAt744(),
        [StringTable.StringAt745()] = StringTable.StringAt746(),
        [StringTable.StringAt747()] = StringTable.StringAt748(),
        [StringTable.StringAt749()] = StringTable.StringAt750(),
        [StringTable.StringAt751()] = StringTable.StringAt752(),
        [StringTable.StringAt753()] = StringTable.StringAt754(),
        [StringTable.StringAt755()] = StringTable.StringAt756(),
        [StringTable.StringAt757()] = StringTable.StringAt758(),
        [StringTable.StringAt759()] = StringTable.StringAt760(),
        [StringTable.StringAt761()] = StringTable.StringAt762(),
        [StringTable.StringAt763()] = StringTable.StringAt764(),
        [StringTable.StringAt765()] = StringTable.StringAt766(),
        [StringTable.StringAt767()] = StringTable.StringAt768(),
        [StringTable.StringAt769()] = StringTable.StringAt770(),
        [StringTable.StringAt771()] = StringTable.StringAt772(),
        [StringTable.StringAt773()] = StringTable.StringAt774(),
        [StringTable.StringAt775()] = StringTable.StringAt776(),
        [StringTable.StringAt777()] = StringTable.StringAt778(),
        [StringTable.StringAt779()] = StringTable.StringAt780(),
        [StringTable.StringAt781()] = StringTable.StringAt782(),
        [StringTable.StringAt783()] = StringTable.StringAt784(),
        [StringTable.StringAt785()] = StringTable.StringAt786(),
        [StringTable.StringAt787()] = StringTable.StringAt788(),
        [StringTable.StringAt789()] = StringTable.StringAt790(),
        [StringTable.StringAt791()] = StringTable.StringAt792(),
        [StringTable.StringAt793()] = StringTable.StringAt794(),
        [StringTable.StringAt795()] = StringTable.StringAt796(),
        [StringTable.StringAt797()] = StringTable.StringAt798(),
        [StringTable.StringAt799()] = StringTable.StringAt800(),
        [StringTable.StringAt801()] = StringTable.StringAt802(),
        [StringTable.StringAt803()] = StringTable.StringAt804(),
        [StringTable.StringAt805()] = StringTable.StringAt805(),
        [StringTable.StringAt806()] = StringTable.StringAt806(),
        [StringTable.StringAt807()] = StringTable.StringAt807(),
        [StringTable.StringAt808()] = StringTable.StringAt808(),
        [StringTable.StringAt809()] = StringTable.StringAt810(),
        [StringTable.StringAt811()] = StringTable.StringAt812(),
        [StringTable.StringAt813()] = StringTable.StringAt814(),
        [StringTable.StringAt815()] = StringTable.StringAt816(),
        [StringTable.StringAt817()] = StringTable.StringAt818(),
        [StringTable.StringAt819()] = StringTable.StringAt820(),
        [StringTable.StringAt821()] = StringTable.StringAt822(),
        [StringTable.StringAt823()] = StringTable.StringAt824(),
        [StringTable.StringAt825()] = StringTable.StringAt826(),
        [StringTable.StringAt827()] = StringTable.StringAt828(),
        [StringTable.StringAt829()] = StringTable.StringAt830(),
        [StringTable.StringAt831()] = StringTable.StringAt832(),
        [StringTable.StringAt833()] = StringTable.StringAt834(),
        [StringTable.StringAt835()] = StringTable.StringAt836(),
        [StringTable.StringAt837()] = StringTable.StringAt838(),
        [StringTable.StringAt839()] = StringTable.StringAt840(),
        [StringTable.StringAt841()] = StringTable.StringAt842(),
        [StringTable.StringAt843()] = StringTable.StringAt505(),
        [StringTable.StringAt844()] = StringTable.StringAt845(),
        [StringTable.StringAt846()] = StringTable.StringAt847(),
        [StringTable.StringAt848()] = StringTable.StringAt849(),
        [StringTable.StringAt850()] = StringTable.StringAt851(),
        [StringTable.StringAt852()] = StringTable.StringAt853(),
        [StringTable.StringAt854()] = StringTable.StringAt855(),
        [StringTable.StringAt856()] = StringTable.StringAt857(),
        [StringTable.StringAt858()] = StringTable.StringAt859(),
        [StringTable.StringAt860()] = StringTable.StringAt861(),
        [StringTable.StringAt862()] = StringTable.StringAt863(),
        [StringTable.StringAt864()] = StringTable.StringAt865(),
        [StringTable.StringAt866()] = StringTable.StringAt867(),
        [StringTable.StringAt868()] = StringTable.StringAt869(),
        [StringTable.StringAt870()] = StringTable.StringAt871(),
        [StringTable.StringAt872()] = StringTable.StringAt873(),
        [StringTable.StringAt874()] = StringTable.StringAt875(),
        [StringTable.StringAt876()] = StringTable.StringAt877(),
        [StringTable.StringAt878()] = StringTable.StringAt879(),
        [StringTable.StringAt880()] = StringTable.StringAt881(),
        [StringTable.StringAt882()] = StringTable.StringAt883(),
        [StringTable.StringAt884()] = StringTable.StringAt885(),
        [StringTable.StringAt886()] = StringTable.StringAt887(),
        [StringTable.StringAt888()] = StringTable.StringAt889(),
        [StringTable.StringAt890()] = StringTable.StringAt891(),
        [StringTable.StringAt892()] = StringTable.StringAt893(),
        [StringTable.StringAt894()] = StringTable.StringAt895(),
        [StringTable.StringAt896()] = StringTable.StringAt897(),
        [StringTable.StringAt898()] = StringTable.StringAt899(),
        [StringTable.StringAt900()] = StringTable.StringAt901(),
        [StringTable.StringAt902()] = StringTable.StringAt903(),
        [StringTable.StringAt904()] = StringTable.StringAt905(),
        [StringTable.StringAt906()] = StringTable.StringAt907(),
        [StringTable.StringAt908()] = StringTable.StringAt909(),
        [StringTable.StringAt910()] = StringTable.StringAt911(),
        [StringTable.StringAt912()] = StringTable.StringAt913(),
        [StringTable.StringAt914()] = StringTable.StringAt915(),
        [StringTable.StringAt916()] = StringTable.StringAt917(),
        [StringTable.StringAt918()] = StringTable.StringAt919(),
        [StringTable.StringAt920()] = StringTable.StringAt921(),
        [StringTable.StringAt922()] = StringTable.StringAt923(),
        [StringTable.StringAt924()] = StringTable.StringAt925(),
        [StringTable.StringAt926()] = StringTable.StringAt927(),
        [StringTable.StringAt928()] = StringTable.StringAt929(),
        [StringTable.StringAt930()] = StringTable.StringAt931(),
        [StringTable.StringAt932()] = StringTable.StringAt933(),
        [StringTable.StringAt934()] = StringTable.StringAt935(),
        [StringTable.StringAt936()] = StringTable.StringAt937(),
        [StringTable.StringAt938()] = StringTable.StringAt939(),
        [StringTable.StringAt940()] = StringTable.StringAt941(),
        [StringTable.StringAt942()] = StringTable.StringAt943(),
        [StringTable.StringAt944()] = StringTable.StringAt945(),
        [StringTable.StringAt946()] = StringTable.StringAt947(),
        [StringTable.StringAt948()] = StringTable.StringAt949(),
        [StringTable.StringAt950()] = StringTable.StringAt951(),
        [StringTable.StringAt952()] = StringTable.StringAt953(),
        [StringTable.StringAt954()] = StringTable.StringAt955(),
        [StringTable.StringAt956()] = StringTable.StringAt957(),
        [StringTable.StringAt958()] = StringTable.StringAt959(),
        [StringTable.StringAt960()] = StringTable.StringAt961(),
        [StringTable.StringAt962()] = StringTable.StringAt963(),
        [StringTable.StringAt964()] = StringTable.StringAt965(),
        [StringTable.StringAt966()] = StringTable.StringAt967(),
        [StringTable.StringAt968()] = StringTable.StringAt969(),
        [StringTable.StringAt970()] = StringTable.StringAt971(),
        [StringTable.StringAt972()] = StringTable.StringAt973(),
        [StringTable.StringAt974()] = StringTable.StringAt975(),
        [StringTable.StringAt976()] = StringTable.StringAt977(),
        [StringTable.StringAt978()] = StringTable.StringAt979(),
        [StringTable.StringAt980()] = StringTable.StringAt981(),
        [StringTable.StringAt982()] = StringTable.StringAt983(),
        [StringTable.StringAt984()] = StringTable.StringAt985(),
        [StringTable.StringAt986()] = StringTable.StringAt987(),
        [StringTable.StringAt988()] = StringTable.StringAt989(),
        [StringTable.StringAt990()] = StringTable.StringAt991(),
        [StringTable.StringAt992()] = StringTable.StringAt993(),
        [StringTable.StringAt994()] = StringTable.StringAt995(),
        [StringTable.StringAt996()] = StringTable.StringAt997(),
        [StringTable.StringAt998()] = StringTable.StringAt999(),
        [StringTable.StringAt1000()] = StringTable.StringAt1001(),
        [StringTable.StringAt1002()] = StringTable.StringAt1003(),
        [StringTable.StringAt1004()] = StringTable.StringAt1005(),
        [StringTable.StringAt1006()] = StringTable.StringAt1007(),
        [StringTable.StringAt1008()] = StringTable.StringAt1009(),
        [StringTable.StringAt1010()] = StringTable.StringAt1011(),
        [StringTable.StringAt1012()] = StringTable.StringAt1013(),
        [StringTable.StringAt1014()] = StringTable.StringAt1015(),
        [StringTable.StringAt1016()] = StringTable.StringAt1017(),
        [StringTable.StringAt1018()] = StringTable.StringAt1019(),
        [StringTable.StringAt1020()] = StringTable.StringAt1021(),
        [StringTable.StringAt1022()] = StringTable.StringAt1023(),
        [StringTable.StringAt1024()] = StringTable.StringAt1025(),
        [StringTable.StringAt1026()] = StringTable.StringAt1027(),
        [StringTable.StringAt1028()] = StringTable.StringAt1029(),
        [StringTable.StringAt1030()] = StringTable.StringAt1031(),
        [StringTable.StringAt1032()] = StringTable.StringAt1033(),
        [StringTable.StringAt1034()] = StringTable.StringAt1035(),
        [StringTable.StringAt1036()] = StringTable.StringAt1037(),
        [StringTable.StringAt1038()] = StringTable.StringAt1038(),
        [StringTable.StringAt1039()] = StringTable.StringAt1040(),
        [StringTable.StringAt1041()] = StringTable.StringAt1042(),
        [StringTable.StringAt1043()] = StringTable.StringAt1044(),
        [StringTable.StringAt1045()] = StringTable.StringAt1046(),
        [StringTable.StringAt1047()] = StringTable.StringAt1048(),
        [StringTable.StringAt1049()] = StringTable.StringAt1050(),
        [StringTable.StringAt1051()] = StringTable.StringAt1052(),
        [StringTable.StringAt1053()] = StringTable.StringAt1054(),
        [StringTable.StringAt1055()] = StringTable.StringAt1056(),
        [StringTable.StringAt1057()] = StringTable.StringAt1058(),
        [StringTable.StringAt1059()] = StringTable.StringAt1060(),
        [StringTable.StringAt1061()] = StringTable.StringAt1062(),
        [StringTable.StringAt1063()] = StringTable.StringAt1064(),
        [StringTable.StringAt1065()] = StringTable.StringAt1066(),
        [StringTable.StringAt1067()] = StringTable.StringAt1068(),
        [StringTable.StringAt1069()] = StringTable.StringAt1070(),
        [StringTable.StringAt1071()] = StringTable.StringAt1072(),
        [StringTable.StringAt1073()] = StringTable.StringAt1074(),
        [StringTable.StringAt1075()] = StringTable.StringAt1076(),
        [StringTable.StringAt1077()] = StringTable.StringAt1078(),
        [StringTable.StringAt1079()] = StringTable.StringAt1080(),
        [StringTable.StringAt1081()] = StringTable.StringAt1082(),
        [StringTable.StringAt1083()] = StringTable.StringAt1084(),
        [StringTable.StringAt1085()] = StringTable.StringAt1086(),
        [StringTable.StringAt1087()] = StringTable.StringAt1088(),
        [StringTable.StringAt1089()] = StringTable.StringAt1090(),
        [StringTable.StringAt1091()] = StringTable.StringAt1092(),
        [StringTable.StringAt1093()] = StringTable.StringAt1094(),
        [StringTable.StringAt1095()] = StringTable.StringAt1096(),
        [StringTable.StringAt1097()] = StringTable.StringAt1098(),
        [StringTable.StringAt1099()] = StringTable.StringAt1100(),
        [StringTable.StringAt1101()] = StringTable.StringAt1102(),
        [StringTable.StringAt1103()] = StringTable.StringAt1104(),
        [StringTable.StringAt1105()] = StringTable.StringAt1106(),
        [StringTable.StringAt1107()] = StringTable.StringAt1108(),
        [StringTable.StringAt1109()] = StringTable.StringAt1110(),
        [StringTable.StringAt1111()] = StringTable.StringAt1112(),
        [StringTable.StringAt1113()] = StringTable.StringAt1114(),
        [StringTable.StringAt1115()] = StringTable.StringAt1116(),
    };

    /// <summary>
    /// Substring substitutions applied in array order after Extend has run, each pair working on
    /// the output of the pairs before it. Matching is ordinal and has no notion of word boundaries,
    /// so a source that appears inside a longer word is replaced there too. Several sources share
    /// one translation, for example StringAt1865, StringAt1867 and StringAt1868 all map to
    /// StringAt1866. The pair StringAt916 to StringAt917 also appears in Exact: Exact handles the
    /// text when it is the whole message, and this array handles it when it is embedded in a longer
    /// one. The first pair is applied once more before Extend in EnglishProse.
    /// </summary>
    private static readonly (string Source, string Translation)[] Replacements =
        [
            (StringTable.StringAt500(), StringTable.StringAt501()),
            (StringTable.StringAt1117(), StringTable.StringAt1118()),
            (StringTable.StringAt1119(), StringTable.StringAt1120()),
            (StringTable.StringAt1121(), StringTable.StringAt1122()),
            (StringTable.StringAt1123(), StringTable.StringAt1124()),
            (StringTable.StringAt1125(), StringTable.StringAt1126()),
            (StringTable.StringAt1127(), StringTable.StringAt1128()),
            (StringTable.StringAt1129(), StringTable.StringAt1130()),
            (StringTable.StringAt1131(), StringTable.StringAt1132()),
            (StringTable.StringAt1133(), StringTable.StringAt1134()),
            (StringTable.StringAt1135(), StringTable.StringAt1136()),
            (StringTable.StringAt1137(), StringTable.StringAt1138()),
            (StringTable.StringAt1139(), StringTable.StringAt1140()),
            (StringTable.StringAt1141(), StringTable.StringAt1142()),
            (StringTable.StringAt1143(), StringTable.StringAt1144()),
            (StringTable.StringAt1145(), StringTable.StringAt1146()),
            (StringTable.StringAt1147(), StringTable.StringAt1148()),
            (StringTable.StringAt1149(), StringTable.StringAt1150()),
            (StringTable.StringAt1151(), StringTable.StringAt1152()),
            (StringTable.StringAt1153(), StringTable.StringAt1154()),
            (StringTable.StringAt1155(), StringTable.StringAt1156()),
            (StringTable.StringAt1157(), StringTable.StringAt1158()),
            (StringTable.StringAt1159(), StringTable.StringAt1160()),
            (StringTable.StringAt1161(), StringTable.StringAt1162()),
            (StringTable.StringAt1163(), StringTable.StringAt1164()),
            (StringTable.StringAt1165(), StringTable.StringAt1166()),
            (StringTable.StringAt1167(), StringTable.StringAt1168()),
            (StringTable.StringAt1169(), StringTable.StringAt1170()),
            (StringTable.StringAt1171(), StringTable.StringAt1172()),
            (StringTable.StringAt1173(), StringTable.StringAt1174()),
            (StringTable.StringAt1175(), StringTable.StringAt1176()),
            (StringTable.StringAt1177(), StringTable.StringAt1178()),
            (StringTable.StringAt1179(), StringTable.StringAt1180()),
            (StringTable.StringAt1181(), StringTable.StringAt1182()),
            (StringTable.StringAt1183(), StringTable.StringAt1184()),
            (StringTable.StringAt1185(), StringTable.StringAt1186()),
            (StringTable.StringAt1187(), StringTable.StringAt1188()),
            (StringTable.StringAt1189(), StringTable.StringAt1190()),
            (StringTable.StringAt1191(), StringTable.StringAt1192()),
            (StringTable.StringAt1193(), StringTable.StringAt1194()),
            (StringTable.StringAt1195(), StringTable.StringAt1196()),
            (StringTable.StringAt1197(), StringTable.StringAt1198()),
            (StringTable.StringAt1199(), StringTable.StringAt1200()),
            (StringTable.StringAt1201(), StringTable.StringAt1202()),
            (StringTable.StringAt1203(), StringTable.StringAt1204()),
            (StringTable.StringAt1205(), StringTable.StringAt1206()),
            (StringTable.StringAt1207(), StringTable.StringAt1208()),
            (StringTable.StringAt1209(), StringTable.StringAt1210()),
            (StringTable.StringAt1211(), StringTable.StringAt1212()),
            (StringTable.StringAt1213(), StringTable.StringAt1214()),
            (StringTable.StringAt1215(), StringTable.StringAt1216()),
            (StringTable.StringAt1217(), StringTable.StringAt1218()),
            (StringTable.StringAt1219(), StringTable.StringAt1220()),
            (StringTable.StringAt1221(), StringTable.StringAt1222()),
            (StringTable.StringAt1223(), StringTable.StringAt1224()),
            (StringTable.StringAt1225(), StringTable.StringAt1226()),
            (StringTable.StringAt1227(), StringTable.StringAt1228()),
            (StringTable.StringAt1229(), StringTable.StringAt1230()),
            (StringTable.StringAt1231(), StringTable.StringAt1232()),
            (StringTable.StringAt1233(), StringTable.StringAt1234()),
            (StringTable.StringAt1235(), StringTable.StringAt1236()),
            (StringTable.StringAt1237(), StringTable.StringAt1238()),
            (StringTable.StringAt1239(), StringTable.StringAt1240()),
            (StringTable.StringAt1241(), StringTable.StringAt1242()),
            (StringTable.StringAt1243(), StringTable.StringAt1244()),
            (StringTable.StringAt1245(), StringTable.StringAt1246()),
            (StringTable.StringAt1247(), StringTable.StringAt1248()),
            (StringTable.StringAt1249(), StringTable.StringAt1250()),
            (StringTable.StringAt1251(), StringTable.StringAt1252()),
            (StringTable.StringAt1253(), StringTable.StringAt1254()),
            (StringTable.StringAt1255(), StringTable.StringAt1256()),
            (StringTable.StringAt1257(), StringTable.StringAt1258()),
            (StringTable.StringAt1259(), StringTable.StringAt1260()),
            (StringTable.StringAt1261(), StringTable.StringAt1262()),
            (StringTable.StringAt1263(), StringTable.StringAt1264()),
            (StringTable.StringAt1265(), StringTable.StringAt1266()),
            (StringTable.StringAt1267(), StringTable.StringAt1268()),
            (StringTable.StringAt1269(), StringTable.StringAt1270()),
            (StringTable.StringAt1271(), StringTable.StringAt1272()),
            (StringTable.StringAt1273(), StringTable.StringAt1274()),
            (StringTable.StringAt1275(), StringTable.StringAt1276()),
            (StringTable.StringAt1277(), StringTable.StringAt1278()),
            (StringTable.StringAt1279(), StringTable.StringAt1280()),
            (StringTable.StringAt1281(), StringTable.StringAt1282()),
            (StringTable.StringAt1283(), StringTable.StringAt1284()),
            (StringTable.StringAt1285(), StringTable.StringAt1286()),
            (StringTable.StringAt1287(), StringTable.StringAt1288()),
            (StringTable.StringAt1289(), StringTable.StringAt1290()),
            (StringTable.StringAt1291(), StringTable.StringAt1292()),
            (StringTable.StringAt1293(), StringTable.StringAt1294()),
            (StringTable.StringAt1295(), StringTable.StringAt1296()),
            (StringTable.StringAt1297(), StringTable.StringAt1298()),
            (StringTable.StringAt1299(), StringTable.StringAt1300()),
            (StringTable.StringAt1301(), StringTable.StringAt1302()),
            (StringTable.StringAt1303(), StringTable.StringAt1304()),
            (StringTable.StringAt1305(), StringTable.StringAt1306()),
            (StringTable.StringAt1307(), StringTable.StringAt1308()),
            (StringTable.StringAt1309(), StringTable.StringAt1310()),
            (StringTable.StringAt1311(), StringTable.StringAt1312()),
            (StringTable.StringAt1313(), StringTable.StringAt1314()),
            (StringTable.StringAt1315(), StringTable.StringAt1316()),
            (StringTable.StringAt1317(), StringTable.StringAt1318()),
            (StringTable.StringAt1319(), StringTable.StringAt1320()),
            (StringTable.StringAt1321(), StringTable.StringAt1322()),
            (StringTable.StringAt1323(), StringTable.StringAt1324()),
            (StringTable.StringAt1325(), StringTable.StringAt1326()),
            (StringTable.StringAt1327(), StringTable.StringAt1328()),
            (StringTable.StringAt1329(), StringTable.StringAt1330()),
            (StringTable.StringAt1331(), StringTable.StringAt1332()),
            (StringTable.StringAt1333(), StringTable.StringAt1334()),
            (StringTable.StringAt1335(), StringTable.StringAt1336()),
            (StringTable.StringAt1337(), StringTable.StringAt1338()),
            (StringTable.StringAt1339(), StringTable.StringAt1340()),
            (StringTable.StringAt1341(), StringTable.StringAt1342()),
            (StringTable.StringAt1343(), StringTable.StringAt1344()),
            (StringTable.StringAt1345(), StringTable.StringAt1346()),
            (StringTable.StringAt1347(), StringTable.StringAt1348()),
            (StringTable.StringAt1349(), StringTable.StringAt1350()),
            (StringTable.StringAt1351(), StringTable.StringAt1352()),
            (StringTable.StringAt1353(), StringTable.StringAt1354()),
            (StringTable.StringAt1355(), StringTable.StringAt1356()),
            (StringTable.StringAt1357(), StringTable.StringAt1358()),
            (StringTable.StringAt1359(), StringTable.StringAt1360()),
            (StringTable.StringAt1361(), StringTable.StringAt1362()),
            (StringTable.StringAt1363(), StringTable.StringAt1364()),
            (StringTable.StringAt1365(), StringTable.StringAt1366()),
            (StringTable.StringAt1367(), StringTable.StringAt1368()),
            (StringTable.StringAt1369(), StringTable.StringAt1370()),
            (StringTable.StringAt1371(), StringTable.StringAt1372()),
            (StringTable.StringAt1373(), StringTable.StringAt1374()),
            (StringTable.StringAt1375(), StringTable.StringAt1376()),
            (StringTable.StringAt1377(), StringTable.StringAt1378()),
            (StringTable.StringAt1379(), StringTable.StringAt1380()),
            (StringTable.StringAt1381(), StringTable.StringAt1382()),
            (StringTable.StringAt1383(), StringTable.StringAt1384()),
            (StringTable.StringAt1385(), StringTable.StringAt1386()),
            (StringTable.StringAt1387(), StringTable.StringAt1388()),
            (StringTable.StringAt1389(), StringTable.StringAt1390()),
            (StringTable.StringAt1391(), StringTable.StringAt1392()),
            (StringTable.StringAt1393(), StringTable.StringAt1394()),
            (StringTable.StringAt1395(), StringTable.StringAt1396()),
            (StringTable.StringAt1397(), StringTable.StringAt1398()),
            (StringTable.StringAt1399(), StringTable.StringAt1400()),
            (StringTable.StringAt1401(), StringTable.StringAt1402()),
            (StringTable.StringAt1403(), StringTable.StringAt1404()),
            (StringTable.StringAt1405(), StringTable.StringAt1406()),
            (StringTable.StringAt1407(), StringTable.StringAt1408()),
            (StringTable.StringAt1409(), StringTable.StringAt1410()),
            (StringTable.StringAt1411(), StringTable.StringAt1412()),
            (StringTable.StringAt1413(), StringTable.StringAt1414()),
            (StringTable.StringAt1415(), StringTable.StringAt1416()),
            (StringTable.StringAt1417(), StringTable.StringAt1418()),
            (StringTable.StringAt1419(), StringTable.StringAt1420()),
            (StringTable.StringAt1421(), StringTable.StringAt1422()),
            (StringTable.StringAt1423(), StringTable.StringAt1424()),
            (StringTable.StringAt1425(), StringTable.StringAt1426()),
            (StringTable.StringAt1427(), StringTable.StringAt1428()),
            (StringTable.StringAt1429(), StringTable.StringAt1430()),
            (StringTable.StringAt1431(), StringTable.StringAt1432()),
            (StringTable.StringAt1433(), StringTable.StringAt1434()),
            (StringTable.StringAt1435(), StringTable.StringAt1436()),
            (StringTable.StringAt1437(), StringTable.StringAt1438()),
            (StringTable.StringAt1439(), StringTable.StringAt1440()),
            (StringTable.StringAt1441(), StringTable.StringAt1442()),
            (StringTable.StringAt1443(), StringTable.StringAt1444()),
            (StringTable.StringAt1445(), StringTable.StringAt1446()),
            (StringTable.StringAt1447(), StringTable.StringAt1448()),
            (StringTable.StringAt1449(), StringTable.StringAt1450()),
            (StringTable.StringAt1451(), StringTable.StringAt1452()),
            (StringTable.StringAt1453(), StringTable.StringAt1454()),
            (StringTable.StringAt1455(), StringTable.StringAt1456()),
            (StringTable.StringAt1457(), StringTable.StringAt1458()),
            (StringTable.StringAt1459(), StringTable.StringAt1460()),
            (StringTable.StringAt1461(), StringTable.StringAt1462()),
            (StringTable.StringAt1463(), StringTable.StringAt1464()),
            (StringTable.StringAt1465(), StringTable.StringAt1466()),
            (StringTable.StringAt1467(), StringTable.StringAt1468()),
            (StringTable.StringAt1469(), StringTable.StringAt1470()),
            (StringTable.StringAt1471(), StringTable.StringAt1472()),
            (StringTable.StringAt1473(), StringTable.StringAt1474()),
            (StringTable.StringAt1475(), StringTable.StringAt1476()),
            (StringTable.StringAt1477(), StringTable.StringAt1478()),
            (StringTable.StringAt1479(), StringTable.StringAt1480()),
            (StringTable.StringAt1481(), StringTable.StringAt1482()),
            (StringTable.StringAt1483(), StringTable.StringAt1484()),
            (StringTable.StringAt1485(), StringTable.StringAt1486()),
            (StringTable.StringAt1487(), StringTable.StringAt1488()),
            (StringTable.StringAt1489(), StringTable.StringAt1490()),
            (StringTable.StringAt1491(), StringTable.StringAt1492()),
            (StringTable.StringAt1493(), StringTable.StringAt1494()),
            (StringTable.StringAt1495(), StringTable.StringAt1496()),
            (StringTable.StringAt1497(), StringTable.StringAt1498()),
            (StringTable.StringAt1499(), StringTable.StringAt1500()),
            (StringTable.StringAt1501(), StringTable.StringAt1502()),
            (StringTable.StringAt1503(), StringTable.StringAt1504()),
            (StringTable.StringAt1505(), StringTable.StringAt1506()),
            (StringTable.StringAt1507(), StringTable.StringAt1508()),
            (StringTable.StringAt1509(), StringTable.StringAt1510()),
            (StringTable.StringAt1511(), StringTable.StringAt1512()),
            (StringTable.StringAt1513(), StringTable.StringAt1514()),
            (StringTable.StringAt1515(), StringTable.StringAt1516()),
            (StringTable.StringAt1517(), StringTable.StringAt1518()),
            (StringTable.StringAt1519(), StringTable.StringAt1520()),
            (StringTable.StringAt1521(), StringTable.StringAt1522()),
            (StringTable.StringAt1523(), StringTable.StringAt1524()),
            (StringTable.StringAt1525(), StringTable.StringAt1526()),
            (StringTable.StringAt1527(), StringTable.StringAt1528()),
            (StringTable.StringAt1529(), StringTable.StringAt1530()),
            (StringTable.StringAt1531(), StringTable.StringAt1532()),
            (StringTable.StringAt1533(), StringTable.StringAt1534()),
            (StringTable.StringAt1535(), StringTable.StringAt1536()),
            (StringTable.StringAt1537(), StringTable.StringAt1538()),
            (StringTable.StringAt1539(), StringTable.StringAt1540()),
            (StringTable.StringAt1541(), StringTable.StringAt1542()),
            (StringTable.StringAt1543(), StringTable.StringAt1544()),
            (StringTable.StringAt1545(), StringTable.StringAt1546()),
            (StringTable.StringAt1547(), StringTable.StringAt1548()),
            (StringTable.StringAt1549(), StringTable.StringAt1550()),
            (StringTable.StringAt1551(), StringTable.StringAt1552()),
            (StringTable.StringAt1553(), StringTable.StringAt1554()),
            (StringTable.StringAt1555(), StringTable.StringAt1556()),
            (StringTable.StringAt1557(), StringTable.StringAt1558()),
            (StringTable.StringAt1559(), StringTable.StringAt1560()),
            (StringTable.StringAt1561(), StringTable.StringAt1562()),
            (StringTable.StringAt1563(), StringTable.StringAt1564()),
            (StringTable.StringAt1565(), StringTable.StringAt1566()),
            (StringTable.StringAt1567(), StringTable.StringAt1568()),
            (StringTable.StringAt1569(), StringTable.StringAt1570()),
            (StringTable.StringAt1571(), StringTable.StringAt1572()),
            (StringTable.StringAt1573(), StringTable.StringAt1574()),
            (StringTable.StringAt1575(), StringTable.StringAt1576()),
            (StringTable.StringAt1577(), StringTable.StringAt1578()),
            (StringTable.StringAt1579(), StringTable.StringAt1580()),
            (StringTable.StringAt1581(), StringTable.StringAt1582()),
            (StringTable.StringAt1583(), StringTable.StringAt1584()),
            (StringTable.StringAt1585(), StringTable.StringAt1586()),
            (StringTable.StringAt1587(), StringTable.StringAt1588()),
            (StringTable.StringAt1589(), StringTable.StringAt1590()),
            (StringTable.StringAt1591(), StringTable.StringAt1592()),
            (StringTable.StringAt1593(), StringTable.StringAt1594()),
            (StringTable.StringAt1595(), StringTable.StringAt1596()),
            (StringTable.StringAt1597(), StringTable.StringAt1598()),
            (StringTable.StringAt1599(), StringTable.StringAt1600()),
            (StringTable.StringAt1601(), StringTable.StringAt1602()),
            (StringTable.StringAt1603(), StringTable.StringAt1604()),
            (StringTable.StringAt1605(), StringTable.StringAt1606()),
            (StringTable.StringAt1607(), StringTable.StringAt1608()),
            (StringTable.StringAt1609(), StringTable.StringAt1610()),
            (StringTable.StringAt1611(), StringTable.StringAt1612()),
            (StringTable.StringAt1613(), StringTable.StringAt1614()),
            (StringTable.StringAt1615(), StringTable.StringAt1616()),
            (StringTable.StringAt1617(), StringTable.StringAt1618()),
            (StringTable.StringAt1619(), StringTable.StringAt1620()),
            (StringTable.StringAt1621(), StringTable.StringAt1622()),
            (StringTable.StringAt1623(), StringTable.StringAt1624()),
            (StringTable.StringAt1625(), StringTable.StringAt1626()),
            (StringTable.StringAt1627(), StringTable.StringAt1628()),
            (StringTable.StringAt1629(), StringTable.StringAt1630()),
            (StringTable.StringAt1631(), StringTable.StringAt1632()),
            (StringTable.StringAt1633(), StringTable.StringAt1634()),
            (StringTable.StringAt1635(), StringTable.StringAt1636()),
            (StringTable.StringAt1637(), StringTable.StringAt1638()),
            (StringTable.StringAt1639(), StringTable.StringAt1640()),
            (StringTable.StringAt1641(), StringTable.StringAt1642()),
            (StringTable.StringAt1643(), StringTable.StringAt1644()),
            (StringTable.StringAt1645(), StringTable.StringAt1646()),
            (StringTable.StringAt1647(), StringTable.StringAt1648()),
            (StringTable.StringAt1649(), StringTable.StringAt1650()),
            (StringTable.StringAt1651(), StringTable.StringAt1652()),
            (StringTable.StringAt1653(), StringTable.StringAt1654()),
            (StringTable.StringAt1655(), StringTable.StringAt1656()),
            (StringTable.StringAt1657(), StringTable.StringAt1658()),
            (StringTable.StringAt1659(), StringTable.StringAt1660()),
            (StringTable.StringAt1661(), StringTable.StringAt1662()),
            (StringTable.StringAt1663(), StringTable.StringAt1664()),
            (StringTable.StringAt1665(), StringTable.StringAt1666()),
            (StringTable.StringAt1667(), StringTable.StringAt1668()),
            (StringTable.StringAt1669(), StringTable.StringAt1670()),
            (StringTable.StringAt1671(), StringTable.StringAt1672()),
            (StringTable.StringAt1673(), StringTable.StringAt1674()),
            (StringTable.StringAt1675(), StringTable.StringAt1676()),
            (StringTable.StringAt1677(), StringTable.StringAt1678()),
            (StringTable.StringAt1679(), StringTable.StringAt1680()),
            (StringTable.StringAt1681(), StringTable.StringAt1682()),
            (StringTable.StringAt1683(), StringTable.StringAt1684()),
            (StringTable.StringAt1685(), StringTable.StringAt1686()),
            (StringTable.StringAt1687(), StringTable.StringAt1688()),
            (StringTable.StringAt916(), StringTable.StringAt917()),
            (StringTable.StringAt1689(), StringTable.StringAt1690()),
            (StringTable.StringAt1691(), StringTable.StringAt1692()),
            (StringTable.StringAt1693(), StringTable.StringAt1694()),
            (StringTable.StringAt1695(), StringTable.StringAt1696()),
            (StringTable.StringAt1697(), StringTable.StringAt1698()),
            (StringTable.StringAt1699(), StringTable.StringAt1700()),
            (StringTable.StringAt1701(), StringTable.StringAt1702()),
            (StringTable.StringAt1703(), StringTable.StringAt1704()),
            (StringTable.StringAt1705(), StringTable.StringAt1706()),
            (StringTable.StringAt1707(), StringTable.StringAt1708()),
            (StringTable.StringAt1709(), StringTable.StringAt1710()),
            (StringTable.StringAt1711(), StringTable.StringAt1712()),
            (StringTable.StringAt1713(), StringTable.StringAt1714()),
            (StringTable.StringAt1715(), StringTable.StringAt1716()),
            (StringTable.StringAt1717(), StringTable.StringAt1718()),
            (StringTable.StringAt1719(), StringTable.StringAt1720()),
            (StringTable.StringAt1721(), StringTable.StringAt1722()),
            (StringTable.StringAt1723(), StringTable.StringAt1724()),
            (StringTable.StringAt1725(), StringTable.StringAt1726()),
            (StringTable.StringAt1727(), StringTable.StringAt1728()),
            (StringTable.StringAt1729(), StringTable.StringAt1730()),
            (StringTable.StringAt1731(), StringTable.StringAt1732()),
            (StringTable.StringAt1733(), StringTable.StringAt1734()),
            (StringTable.StringAt1735(), StringTable.StringAt1736()),
            (StringTable.StringAt1737(), StringTable.StringAt1738()),
            (StringTable.StringAt1739(), StringTable.StringAt1740()),
            (StringTable.StringAt1741(), StringTable.StringAt1742()),
            (StringTable.StringAt1743(), StringTable.StringAt1744()),
            (StringTable.StringAt1745(), StringTable.StringAt1746()),
            (StringTable.StringAt1747(), StringTable.StringAt1748()),
            (StringTable.StringAt1749(), StringTable.StringAt1750()),
            (StringTable.StringAt1751(), StringTable.StringAt1752()),
            (StringTable.StringAt1753(), StringTable.StringAt1754()),
            (StringTable.StringAt1755(), StringTable.StringAt1756()),
            (StringTable.StringAt1757(), StringTable.StringAt1758()),
            (StringTable.StringAt1759(), StringTable.StringAt1760()),
            (StringTable.StringAt1761(), StringTable.StringAt1762()),
            (StringTable.StringAt1763(), StringTable.StringAt1764()),
            (StringTable.StringAt1765(), StringTable.StringAt1766()),
            (StringTable.StringAt1767(), StringTable.StringAt1768()),
            (StringTable.StringAt1769(), StringTable.StringAt1770()),
            (StringTable.StringAt1771(), StringTable.StringAt1772()),
            (StringTable.StringAt1773(), StringTable.StringAt1774()),
            (StringTable.StringAt1775(), StringTable.StringAt1776()),
            (StringTable.StringAt1777(), StringTable.StringAt1778()),
            (StringTable.StringAt1779(), StringTable.StringAt1780()),
            (StringTable.StringAt1781(), StringTable.StringAt1782()),
            (StringTable.StringAt1783(), StringTable.StringAt1784()),
            (StringTable.StringAt1785(), StringTable.StringAt1786()),
            (StringTable.StringAt1787(), StringTable.StringAt1788()),
            (StringTable.StringAt1789(), StringTable.StringAt1790()),
            (StringTable.StringAt1791(), StringTable.StringAt1792()),
            (StringTable.StringAt1793(), StringTable.StringAt1794()),
            (StringTable.StringAt1795(), StringTable.StringAt1796()),
            (StringTable.StringAt1797(), StringTable.StringAt1798()),
            (StringTable.StringAt1799(), StringTable.StringAt1800()),
            (StringTable.StringAt1801(), StringTable.StringAt1802()),
            (StringTable.StringAt1803(), StringTable.StringAt1804()),
            (StringTable.StringAt1805(), StringTable.StringAt1806()),
            (StringTable.StringAt1807(), StringTable.StringAt1808()),
            (StringTable.StringAt1809(), StringTable.StringAt1810()),
            (StringTable.StringAt1811(), StringTable.StringAt1812()),
            (StringTable.StringAt1813(), StringTable.StringAt1814()),
            (StringTable.StringAt1815(), StringTable.StringAt1816()),
            (StringTable.StringAt1817(), StringTable.StringAt1818()),
            (StringTable.StringAt1819(), StringTable.StringAt1820()),
            (StringTable.StringAt1821(), StringTable.StringAt1822()),
            (StringTable.StringAt1823(), StringTable.StringAt1824()),
            (StringTable.StringAt1825(), StringTable.StringAt1826()),
            (StringTable.StringAt1827(), StringTable.StringAt1828()),
            (StringTable.StringAt1829(), StringTable.StringAt1830()),
            (StringTable.StringAt1831(), StringTable.StringAt1832()),
            (StringTable.StringAt1833(), StringTable.StringAt1834()),
            (StringTable.StringAt1835(), StringTable.StringAt1836()),
            (StringTable.StringAt1837(), StringTable.StringAt1838()),
            (StringTable.StringAt1839(), StringTable.StringAt1840()),
            (StringTable.StringAt1841(), StringTable.StringAt1842()),
            (StringTable.StringAt1843(), StringTable.StringAt1844()),
            (StringTable.StringAt1845(), StringTable.StringAt1846()),
            (StringTable.StringAt1847(), StringTable.StringAt1848()),
            (StringTable.StringAt1849(), StringTable.StringAt1850()),
            (StringTable.StringAt1851(), StringTable.StringAt1852()),
            (StringTable.StringAt1853(), StringTable.StringAt1854()),
            (StringTable.StringAt1855(), StringTable.StringAt1856()),
            (StringTable.StringAt1857(), StringTable.StringAt1858()),
            (StringTable.StringAt1859(), StringTable.StringAt1860()),
            (StringTable.StringAt1861(), StringTable.StringAt1862()),
            (StringTable.StringAt1863(), StringTable.StringAt1864()),
            (StringTable.StringAt1865(), StringTable.StringAt1866()),
            (StringTable.StringAt1867(), StringTable.StringAt1866()),
            (StringTable.StringAt1868(), StringTable.StringAt1866()),
            (StringTable.StringAt1869(), StringTable.StringAt1870()),
            (StringTable.StringAt1871(), StringTable.StringAt1870()),
            (StringTable.StringAt1872(), StringTable.StringAt1870()),
            (StringTable.StringAt1873(), StringTable.StringAt1874()),
            (StringTable.StringAt1875(), StringTable.StringAt1874()),
            (StringTable.StringAt1876(), StringTable.StringAt1877()),
            (StringTable.StringAt1878(), StringTable.StringAt1879()),
            (StringTable.StringAt1880(), StringTable.StringAt1881()),
            (StringTable.StringAt1882(), StringTable.StringAt1883()),
            (StringTable.StringAt1884(), StringTable.StringAt1883()),
            (StringTable.StringAt1885(), StringTable.StringAt1886()),
            (StringTable.StringAt1887(), StringTable.StringAt1888()),
            (StringTable.StringAt1889(), StringTable.StringAt1890()),
            (StringTable.StringAt1891(), StringTable.StringAt1892()),
            (StringTable.StringAt1893(), StringTable.StringAt1894()),
            (StringTable.StringAt1895(), StringTable.StringAt1896()),
            (StringTable.StringAt1897(), StringTable.StringAt1898()),
            (StringTable.StringAt1899(), StringTable.StringAt1900()),
            (StringTable.StringAt1901(), StringTable.StringAt1902()),
            (StringTable.StringAt1903(), StringTable.StringAt1902()),
            (StringTable.StringAt1904(), StringTable.StringAt1905()),
            (StringTable.StringAt1906(), StringTable.StringAt1905()),
            (StringTable.StringAt1907(), StringTable.StringAt1905()),
            (StringTable.StringAt1908(), StringTable.StringAt1909()),
            (StringTable.StringAt1910(), StringTable.StringAt1909()),
            (StringTable.StringAt1911(), StringTable.StringAt1909()),
            (StringTable.StringAt1912(), StringTable.StringAt1913()),
            (StringTable.StringAt1914(), StringTable.StringAt1913()),
            (StringTable.StringAt1915(), StringTable.StringAt1916()),
            (StringTable.StringAt1917(), StringTable.StringAt1916()),
            (StringTable.StringAt1918(), StringTable.StringAt1919()),
            (StringTable.StringAt1920(), StringTable.StringAt1919()),
            (StringTable.StringAt1921(), StringTable.StringAt1922()),
            (StringTable.StringAt1923(), StringTable.StringAt1922()),
            (StringTable.StringAt1924(), StringTable.StringAt1925()),
        ];

    /// <summary>
    /// Lookup table for entries supplied at run time. It starts as an empty dictionary, so lookups
    /// made before any Register call simply miss. The field is neither readonly nor locked. A
    /// reader sees either the previous dictionary or the new one in full, because swapping a
    /// reference is a single write. English, EnglishProse and Extend each read the field
    /// separately, so a Register call made while a translation is running can make different passes
    /// of that one translation use different tables.
    /// </summary>
    private static IReadOnlyDictionary<string, string> additional = new Dictionary<string, string>();

    /// <summary>
    /// Replaces the runtime table with the given one; it does not merge, so earlier registrations
    /// are lost. The reference is stored as given and not copied, so later changes the caller makes
    /// to a mutable dictionary behind it are visible to lookups. The argument must not be null,
    /// because English, EnglishProse and Extend call TryGetValue on the field without checking.
    /// These entries can never override a key that Exact already holds, because English and
    /// EnglishProse consult Exact first. Inside Extend, however, they are checked before the
    /// Extended phrases.
    /// </summary>
    internal static void Register(IReadOnlyDictionary<string, string> entries) => additional = entries;

    /// <summary>
    /// Built once during type initialisation by ParseExtended and never rebuilt, so the parsing
    /// cost is paid only on first use of the class. The array is already sorted with the longest
    /// source first. Extend depends on that order, because it walks the array from start to end.
    /// </summary>
    private static readonly (string Source, string Translation)[] Extended = ParseExtended();

    /// <summary>
    /// Splits the StringAt504 text on '\n' and drops empty lines. It trims a trailing '\r' from
    /// each line and splits the line on the StringAt2697 separator into at most two parts. With a
    /// count of 2, any further separator occurrences stay inside the translation. A line without
    /// the separator yields one part and is dropped. Neither half is trimmed, so spacing around the
    /// separator stays in the pair. In both halves every StringAt6348 occurrence becomes
    /// StringAt142, the same token EnglishProse later uses to join lines. OrderByDescending is a
    /// stable sort, so sources of equal length keep their order in the text.
    /// </summary>
    private static (string Source, string Translation)[] ParseExtended() =>
        (from line in StringTable.StringAt504().Split('\n', StringSplitOptions.RemoveEmptyEntries)
         select line.TrimEnd('\r').Split(StringTable.StringAt2697(), 2) into parts
         where parts.Length == 2
         select (Source: parts[0].Replace(StringTable.StringAt6348(), StringTable.StringAt142()), Translation: parts[1].Replace(StringTable.StringAt6348(), StringTable.StringAt142())))
        .OrderByDescending(pair => pair.Source.Length).ToArray();

    /// <summary>
    /// Runs the Extended phrase substitutions on text that already has the StringAt500 replacement
    /// applied. A whole-text hit in the runtime table returns that translation straight away and
    /// skips every Extended phrase. EnglishProse still runs Replacements on the returned text, so a
    /// registered translation can be altered further if it contains a Replacements source. Extend
    /// itself never consults Exact.
    /// </summary>
    private static string Extend(string value)
    {
        // The key is the text after masking and after the StringAt500 replacement, not the raw
        // caller input, so a registered key must be written in that form to match here. English
        // and EnglishProse have already tried the earlier forms of the text against this same
        // table.
        if (additional.TryGetValue(value, out var exact))
            return exact;
        // Every pair is applied to the running value, so a pair sees the output of all longer
        // pairs before it. For example, with sources "abc" and "ab", the input "abc" is first
        // replaced whole by the translation of "abc". If "ab" went first, it would break "abc" and
        // the longer phrase would never match. Replace changes every occurrence, so a phrase that
        // appears twice is translated twice.
        foreach (var (Source, Translation) in Extended)
            value = value.Replace(Source, Translation, StringComparison.Ordinal);
        // Returns the text with every Extended phrase applied. If no phrase matched, the
        // characters are unchanged.
        return value;
    }

    /// <summary>
    /// Compiled once into a shared Regex instance. Regex instances are safe to use from several
    /// threads at once, so concurrent English calls can share it. IgnoreCase makes matching
    /// case-insensitive, and CultureInvariant keeps the case mapping the same whatever the current
    /// culture is. Whatever the StringAt1926 pattern matches is masked before translation and
    /// restored afterwards with its original case and characters. This keeps those runs out of
    /// reach of the whole-text and phrase tables.
    /// </summary>
    private static readonly Regex DataSegments = new(
        StringTable.StringAt1926(),
        RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

    /// <summary>
    /// The public entry point. It returns a translation when one of the tables or passes applies,
    /// and otherwise returns the input text unchanged. The steps run in this order: a raw
    /// whole-text lookup in Exact, then in the runtime table, then masking, then EnglishProse on
    /// the masked text, and finally restoration of the masked runs. Each step after a hit is
    /// skipped, so the earliest match decides the result.
    /// </summary>
    public static string English(string value)
    {
        // Null or empty input is returned as it is, so a null argument produces null rather than
        // an exception and no table is searched.
        if (string.IsNullOrEmpty(value)) return value;
        // The raw-text lookup comes before masking, so a key that contains text the pattern would
        // mask can still match here. Exact wins over the runtime table when both hold the same
        // key.
        if (Exact.TryGetValue(value, out var translated)) return translated;
        // Reached only when Exact misses. It consults the runtime table on the unmasked input, so
        // registered keys written as plain text match here and not only after masking.
        if (additional.TryGetValue(value, out translated)) return translated;

        // Collects the masked runs in the order they appear. A run's index in this list is the
        // number written into its marker, which is what the restore loop relies on.
        var protectedData = new List<string>();
        // Regex.Replace calls the evaluator once per non-overlapping match, from left to right,
        // and splices each returned marker into the copy. The original value is not modified.
        var prose = DataSegments.Replace(value, match =>
        {
            // Stores the matched text exactly as it appeared, so the restored data keeps its
            // original case even though the pattern matches without regard to case.
            protectedData.Add(match.Value);
            // Count minus one is the index of the run just added, so the first match gets marker
            // 0, the second gets marker 1, and so on. Each marker is StringAt498, then the decimal
            // index, then StringAt499.
            return StringTable.StringAt498() + (protectedData.Count - 1) + StringTable.StringAt499();
        });
        // The prose passes work on the masked text, so whole-text and phrase keys are compared
        // against the version that contains markers. The masked runs can only be affected through
        // the marker tokens themselves.
        var translatedProse = EnglishProse(prose);
        // Restores the runs from index 0 upward, replacing every occurrence of each marker with
        // its stored run. For example, if the pattern matched runs A and B, the prose carries
        // markers 0 and 1, and after translation marker 0 becomes A and marker 1 becomes B. If a
        // translation dropped a marker, that run does not come back. If it repeated a marker, the
        // run is repeated.
        for (var index = 0; index < protectedData.Count; index++)
            translatedProse = translatedProse.Replace(StringTable.StringAt498() + index + StringTable.StringAt499(), protectedData[index], StringComparison.Ordinal);
        // Returns the translated prose with the original data runs back in place. When no prose
        // pass changed anything, the result equals the input.
        return translatedProse;
    }

    /// <summary>
    /// Translates the masked text by these passes in order: whole-text lookups in Exact and then
    /// the runtime table, the StringAt500 replacement, Extend, then Replacements, and finally a
    /// per-line Exact pass, which runs only when the text has a '\n'. Earlier passes change the
    /// text that later passes see, so reordering them changes results.
    /// </summary>
    private static string EnglishProse(string value)
    {
        // Repeats the Exact lookup on the masked form. Whole messages whose only differences lie
        // inside masked runs can therefore share one key written with markers.
        if (Exact.TryGetValue(value, out var translated)) return translated;
        // Runtime-table lookup on the masked form, reached only when Exact misses. A hit returns
        // at once and skips Extend, Replacements and the per-line pass.
        if (additional.TryGetValue(value, out translated)) return translated;
        // Applies the StringAt500 to StringAt501 substitution before Extend, so the runtime lookup
        // inside Extend and all the Extended phrases see the replaced text. The same pair is also
        // the first entry of Replacements, which applies it again after Extend.
        var text = Extend(value.Replace(StringTable.StringAt500(), StringTable.StringAt501(), StringComparison.Ordinal));
        // Walks Replacements in array order and replaces every ordinal occurrence of each source
        // that the text contains. Because each pair sees the previous output, a translation that
        // contains a later source is translated again by that later pair.
        foreach (var (source, replacement) in Replacements)
            if (text.Contains(source, StringComparison.Ordinal))
                text = text.Replace(source, replacement, StringComparison.Ordinal);
        // Single-line text is finished after the phrase passes. The per-line pass runs only when a
        // '\n' remains after substitution, which includes line breaks that a translation itself
        // introduced.
        if (!text.Contains('\n'))
            return text;
        // Splitting on '\n' alone leaves a '\r' at the end of each line of CRLF text. The loop
        // strips it before lookup and puts a suffix back afterwards.
        var lines = text.Split('\n');
        // Changes the array slots in place. Lines that match nothing keep their text and their
        // suffix, so the line count and order are preserved when the lines are joined again.
        for (var index = 0; index < lines.Length; index++)
        {
            // Records whether this line ended in '\r'. In that case the code appends StringAt502
            // after the translated line, and otherwise appends nothing.
            var suffix = lines[index].EndsWith('\r') ? StringTable.StringAt502() : string.Empty;
            // When the line has a suffix, [..^1] drops only its final character, the '\r', so the
            // lookup sees the bare line text.
            var line = suffix.Length == 0 ? lines[index] : lines[index][..^1];
            // Only Exact is consulted per line; the runtime table is not. A hit replaces the
            // entire line and puts the suffix back.
            if (Exact.TryGetValue(line, out var lineTranslation))
                lines[index] = lineTranslation + suffix;
            else
            {
                // Finds the first occurrence of the StringAt503 marker. The slice below starts
                // three characters after the point where the marker begins. For example, a marker
                // found at index 8 keeps line[..11] as the prefix and looks up line[11..].
                var separator = line.IndexOf(StringTable.StringAt503(), StringComparison.Ordinal);
                // The prefix up to that cut is kept exactly as it was, and only the tail is
                // translated, and only when the whole tail is an Exact key. A line whose marker is
                // found but whose tail misses stays unchanged.
                if (separator >= 0 && Exact.TryGetValue(line[(separator + 3)..], out lineTranslation))
                    lines[index] = line[..(separator + 3)] + lineTranslation + suffix;
            }
        }
        // Joins the lines with StringAt142, so the line separator in the output is that token
        // rather than whatever separated the lines in the input.
        return string.Join(StringTable.StringAt142(), lines);
    }
}
