/*
 * Holds an in-memory table of two-letter alarm event codes, each mapped to a row with a short
 * name, a description and a note of what its address field refers to. Construction fills the table
 * from the built-in list in Default. Load can then replace it from a file, and Save writes it out,
 * both through Config_SiaDcs_File, whose SiaDcs_Library list carries the rows. Only rows are
 * written, and Load rebuilds each key from the row's Code, so the key and Code must agree. Save
 * and Load report failure with false instead of throwing, and Load swaps in the new table only
 * after it is fully built.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Phoenix.Data
{
    /// <summary>
    /// using for Sia-Dcs memory
    /// </summary>
    public class MySiaDcs
    {
        /// <summary>
        /// The key is the event code, and each entry's Code repeats the same value. The setter is
        /// public, so a caller can replace the table, including with null. Save would then throw
        /// inside its try and return false.
        /// </summary>
        public SortedDictionary<string, Config_SiaDcs_Library> DCS { get; set; }

        /// <summary>
        /// A new instance always starts filled with the built-in table. Load and Default both
        /// replace it wholesale.
        /// </summary>
        public MySiaDcs()
        {
            // Filling the table here means DCS is never null right after construction.
            Default();
        }

        /// <summary>
        /// Set up the structure with default value
        /// </summary>
        public void Default()
        {
            // A new dictionary is created rather than clearing the existing one. This lets Default
            // be called again to reset the table after a load, and any reference a caller kept to
            // the old dictionary keeps its old contents. The keys are the two-letter codes under
            // ordinal comparison, so lookups must use the exact upper-case code.
            DCS = new SortedDictionary<string, Config_SiaDcs_Library>();
            // Each key must equal the Code passed to its entry. Save writes only the values, and
            // Load rebuilds the keys from each entry's Code. A mismatch here would change which
            // key the entry sits under after a save and reload. Duplicate keys make Add throw, and
            // since this method runs from the constructor, a duplicate would make every new
            // MySiaDcs fail.
            DCS.Add("AR", new Config_SiaDcs_Library("AR", "AC restoral", "AC power has been restored", "unused"));
            // AT is the partner of the AR entry above it. Both mark their address field "unused",
            // so nothing in the row says which address a report of this code would carry.
            DCS.Add("AT", new Config_SiaDcs_Library("AT", "AC trouble", "AC power has been failed", "unused"));
            // The burglary rows follow a pattern in their names that recurs in the fire, gas,
            // heat, medical, panic, emergency, sprinkler, water and freeze groups below: second
            // letter A for alarm, B for bypass, H for alarm restore, J for trouble restore, R for
            // restoral, S for supervisory, T for trouble and U for unbypass. The code never
            // derives meaning from these letters. Lookups use the whole two-letter key, so a new
            // entry only needs its own row.
            DCS.Add("BA", new Config_SiaDcs_Library("BA", "Burglary alarm", "Burglary zone has been violated while armed", "zone"));
            DCS.Add("BB", new Config_SiaDcs_Library("BB", "Burglary bypass", "Burglary zone has been bypassed", "zone"));
            DCS.Add("BC", new Config_SiaDcs_Library("BC", "Burglary cancel", "Alarm has been cancelled", "user"));
            DCS.Add("BH", new Config_SiaDcs_Library("BH", "Burglary A. rest.", "Alarm condition eliminated", "zone"));
            DCS.Add("BJ", new Config_SiaDcs_Library("BJ", "Burglary T. rest.", "Trouble condition eliminated", "zone"));
            DCS.Add("BR", new Config_SiaDcs_Library("BR", "Burglary restoral", "Alarm/trouble condition eliminated", "zone"));
            DCS.Add("BS", new Config_SiaDcs_Library("BS", "Burglary supervisory.", "Unsafe intrusion detection system condition", "zone"));
            DCS.Add("BT", new Config_SiaDcs_Library("BT", "Burglary trouble", "Burglary zone activated during testing", "zone"));
            DCS.Add("BU", new Config_SiaDcs_Library("BU", "Burglary unbypass", "Zone bypass has been removed", "zone"));
            // BV and BC sit outside the recurring pattern. As dictionary entries they behave
            // exactly like the others, because nothing groups codes by their first letter.
            DCS.Add("BV", new Config_SiaDcs_Library("BV", "Burglary Verified", "More than 3 burglary zones have been triggered", "zone"));
            DCS.Add("BX", new Config_SiaDcs_Library("BX", "Burglary test", "Burglary zone activated during testing", "zone"));
            // The C rows cover arming, or closing, events. Their address fields are not uniform
            // within the group: CA and CT say "area", CS says "zone" and most others say "user".
            // Code that reads the address field must take it per row, not per letter.
            DCS.Add("CA", new Config_SiaDcs_Library("CA", "Automatic closing", "System armed automatically", "area"));
            DCS.Add("CE", new Config_SiaDcs_Library("CE", "Closing extend", "Extend closing time", "user"));
            DCS.Add("CF", new Config_SiaDcs_Library("CF", "Forced closing", "System armed, some zones not ready", "user"));
            DCS.Add("CG", new Config_SiaDcs_Library("CG", "Close area", "System has been partially armed", "user"));
            DCS.Add("CI", new Config_SiaDcs_Library("CI", "Fail to close", "An area has not been armed at the end of the closing window", "user"));
            DCS.Add("CJ", new Config_SiaDcs_Library("CJ", "Late close", "An area was armed after the closing window", "user"));
            DCS.Add("CK", new Config_SiaDcs_Library("CK", "Early close", "An area was armed before the closing window", "user"));
            DCS.Add("CL", new Config_SiaDcs_Library("CL", "Closing report", "System armed normal", "user"));
            // CP repeats both the name and the description of CA. Only Code has to be unique,
            // because it is the dictionary key. Name and Description may repeat freely without any
            // error from Add.
            DCS.Add("CP", new Config_SiaDcs_Library("CP", "Automatic closing","System armed automatically", "user"));
            DCS.Add("CR", new Config_SiaDcs_Library("CR", "Recent Closing", "An alarm occurred within five minutes after the system was closed", "user"));
            DCS.Add("CS", new Config_SiaDcs_Library("CS", "Closing switch", "Account has been armed by Keyswitch", "zone"));
            DCS.Add("CT", new Config_SiaDcs_Library("CT", "Late to open", "System was not disarmed on time", "area"));
            // The trailing spaces after this call make no difference. The next entry after it is
            // CZ, which carries its own comment.
            DCS.Add("CW", new Config_SiaDcs_Library("CW", "Was force armed", "Header for a force armed session, forced point msg. May follow", "area"));            
            // The address field here is "Zone" with a capital Z, while other entries use "zone".
            // Any code that compares this field as an exact string will treat the two differently.
            DCS.Add("CZ", new Config_SiaDcs_Library("CZ", "Point closing", "A point, as opposed to a whole area or account, has closed.", "Zone"));
            // The D rows describe door and access events and mostly use "door" as the address
            // field. DT uses "unused" and DU uses its own label, so the group has no single
            // address type.
            DCS.Add("DC", new Config_SiaDcs_Library("DC", "Access closed", "Access to all users prohibited", "door"));
            DCS.Add("DD", new Config_SiaDcs_Library("DD", "Access denied", "Access denied, unknown code", "door"));
            DCS.Add("DF", new Config_SiaDcs_Library("DF", "Door forced", "Door opened without access request", "door"));
            DCS.Add("DG", new Config_SiaDcs_Library("DG", "Access granted", "Door access granted", "door"));
            DCS.Add("DK", new Config_SiaDcs_Library("DK", "Access lockout", "Access denied, known code", "door"));
            DCS.Add("DO", new Config_SiaDcs_Library("DO", "Access open", "Access to authorised users allowed", "door"));
            DCS.Add("DR", new Config_SiaDcs_Library("DR", "Door restoral", "access alarm/trouble condition eliminated", "door"));
            DCS.Add("DS", new Config_SiaDcs_Library("DS", "Door station", "Identifies door for next report", "door"));
            DCS.Add("DT", new Config_SiaDcs_Library("DT", "Access trouble", "Access system trouble", "unused"));
            // The address field here is a two-word label containing a space. AddressField is free
            // text, so any consumer that splits or matches it as a single token would handle this
            // row differently from the rest.
            DCS.Add("DU", new Config_SiaDcs_Library("DU", "dealer ID", "Zone description gives dealer ID #", "dealer ID"));
            // EA and EE share the same description text and differ only in name and address field
            // ("zone" against "user"). As with CA and CP, repeated descriptions are allowed
            // because only the code is the key.
            DCS.Add("EA", new Config_SiaDcs_Library("EA", "Exit Alarm", "an exit zone remained violated at the end of the exit delay period", "zone"));
            DCS.Add("EE", new Config_SiaDcs_Library("EE", "Exit error", "an exit zone remained violated at the end of the exit delay period", "user"));
            // The two expansion rows use "expander #" as the address label. Like "dealer ID", this
            // shows that the address labels carry punctuation and spaces and are not drawn from a
            // short fixed set.
            DCS.Add("ER", new Config_SiaDcs_Library("ER", "Expansion rest.", "Expansion device trouble eliminated", "expander #"));
            DCS.Add("ET", new Config_SiaDcs_Library("ET", "Expansion trouble", "Expansion device trouble", "expander #"));
            // The fire group adds FI and FK, which are test begin and end rows addressed by
            // "area", and FY for a missing point. The rest follow the recurring per-letter naming
            // pattern.
            DCS.Add("FA", new Config_SiaDcs_Library("FA", "Fire alarm", "Fire condition detected", "zone"));
            DCS.Add("FB", new Config_SiaDcs_Library("FB", "Fire bypass", "Zone has been bypassed", "zone"));
            DCS.Add("FH", new Config_SiaDcs_Library("FH", "Fire Alarm restore", "Alarm condition eliminated", "zone"));
            DCS.Add("FI", new Config_SiaDcs_Library("FI", "Fire test begin", "The transmitter area's fire test has begun", "area"));
            DCS.Add("FJ", new Config_SiaDcs_Library("FJ", "Fire Trouble restore", "Trouble condition eliminated", "zone"));
            DCS.Add("FK", new Config_SiaDcs_Library("FK", "Fire test end", "The transmitter area's fire test has ended", "area"));
            DCS.Add("FR", new Config_SiaDcs_Library("FR", "Fire restoral", "Alarm/trouble condition has been eliminated", "zone"));
            DCS.Add("FS", new Config_SiaDcs_Library("FS", "Fire supervisory", "Unsafe fire detection system condition", "zone"));
            DCS.Add("FT", new Config_SiaDcs_Library("FT", "Fire trouble", "Zone disabled by fault", "zone"));
            DCS.Add("FU", new Config_SiaDcs_Library("FU", "Fire unbypass", "Bypass has been removed", "zone"));
            DCS.Add("FX", new Config_SiaDcs_Library("FX", "Fire test", "Fire zone activated during test", "zone"));
            DCS.Add("FY", new Config_SiaDcs_Library("FY", "Missing fire Trouble", "A fire point is now logically missing", "zone"));
            // The gas rows follow the recurring pattern and include a test row (GX). The heat
            // group further down has no test row, so the set of letters differs between families.
            DCS.Add("GA", new Config_SiaDcs_Library("GA", "Gas alarm", "Gas alarm condition detected", "zone"));
            DCS.Add("GB", new Config_SiaDcs_Library("GB", "Gas bypass", "Zone has been bypassed", "zone"));
            DCS.Add("GH", new Config_SiaDcs_Library("GH", "Gas A. restore", "Alarm condition eliminated", "zone"));
            DCS.Add("GJ", new Config_SiaDcs_Library("GJ", "Gas T. restore", "Trouble condition eliminated", "zone"));
            DCS.Add("GR", new Config_SiaDcs_Library("GR", "Gas restoral", "Alarm / trouble condition has been eliminated", "zone"));
            DCS.Add("GS", new Config_SiaDcs_Library("GS", "Gas supervisory", "Unsafe gas detection system condition", "zone"));
            DCS.Add("GT", new Config_SiaDcs_Library("GT", "Gas trouble", "Zone disabled by fault", "zone"));
            DCS.Add("GU", new Config_SiaDcs_Library("GU", "Gas unbypass", "Bypass has been removed", "zone"));
            DCS.Add("GX", new Config_SiaDcs_Library("GX", "Gas test gas", "Zone activated during test", "zone"));
            // The hold-up rows follow the recurring pattern without a test row. The sorted
            // dictionary places them between the G and J rows no matter where they are added.
            DCS.Add("HA", new Config_SiaDcs_Library("HA", "Hold-up alarm", "Silent alarm, user under duress", "zone"));
            DCS.Add("HB", new Config_SiaDcs_Library("HB", "Hold-up bypass", "Zone has been bypassed", "zone"));
            DCS.Add("HH", new Config_SiaDcs_Library("HH", "Hold-up A. rest.", "Alarm condition eliminated", "zone"));
            DCS.Add("HJ", new Config_SiaDcs_Library("HJ", "Hold-up T. rest.", "Trouble condition eliminated", "zone"));
            DCS.Add("HR", new Config_SiaDcs_Library("HR", "Hold-up restoral", "Alarm / trouble condition eliminated", "zone"));
            DCS.Add("HS", new Config_SiaDcs_Library("HS", "Hold-up supervisory.", "Unsafe holdup system condition", "zone"));
            DCS.Add("HT", new Config_SiaDcs_Library("HT", "Hold-up trouble", "Zone disabled by default", "zone"));
            DCS.Add("HU", new Config_SiaDcs_Library("HU", "Hold-up unbypass", "Bypass has been removed", "zone"));
            // The J rows record changes to the panel's settings and logs. Most are addressed by
            // "user", JA and JR by "area", and the two log rows by "unused".
            DCS.Add("JA", new Config_SiaDcs_Library("JA", "User code tamper", "Too many unsuccessful attempts have been made to enter a user ID", "area"));
            DCS.Add("JD", new Config_SiaDcs_Library("JD", "Date changed", "The date was changed in the transmitter/receiver", "user"));
            DCS.Add("JH", new Config_SiaDcs_Library("JH", "Holiday changed", "The transmitter's holiday schedule has been changed", "user"));
            DCS.Add("JL", new Config_SiaDcs_Library("JL", "Log threshold", "The transmitter's log memory has reached its threshold level", "unused"));
            DCS.Add("JO", new Config_SiaDcs_Library("JO", "Log overflow", "The transmitter's log memory has overflowed", "unused"));
            DCS.Add("JR", new Config_SiaDcs_Library("JR", "Schedule execute", "An automatic scheduled event was executed", "area"));
            DCS.Add("JS", new Config_SiaDcs_Library("JS", "Schedule change", "An automatic schedule was changed", "user"));
            DCS.Add("JT", new Config_SiaDcs_Library("JT", "Time changed", "The time was changed in the TX/RX", "user"));
            DCS.Add("JV", new Config_SiaDcs_Library("JV", "User code change", "A user's code has been changed", "user"));
            DCS.Add("JX", new Config_SiaDcs_Library("JX", "User code delete", "A user's code has been removed", "user"));
            // The heat rows use the recurring pattern from A to U with no X row. A lookup of "KX"
            // therefore finds nothing in the default table.
            DCS.Add("KA", new Config_SiaDcs_Library("KA", "Heat alarm", "High temperature detected on premise", "zone"));
            DCS.Add("KB", new Config_SiaDcs_Library("KB", "Heat bypass", "Zone has been bypassed", "zone"));
            DCS.Add("KH", new Config_SiaDcs_Library("KH", "Heat Alarm restore", "Alarm condition eliminated", "zone"));
            DCS.Add("KJ", new Config_SiaDcs_Library("KJ", "Heat Trouble restore", "Trouble condition eliminated", "zone"));
            DCS.Add("KR", new Config_SiaDcs_Library("KR", "Heat restoral", "Alarm/Trouble condition has been eliminated", "zone"));
            DCS.Add("KS", new Config_SiaDcs_Library("KS", "Heat supervisory", "Unsafe heat detection system condition", "zone"));
            DCS.Add("KT", new Config_SiaDcs_Library("KT", "Heat trouble", "Zone disable by fault", "zone"));
            DCS.Add("KU", new Config_SiaDcs_Library("KU", "Heat unbypass", "Bypass has been removed", "zone"));
            // The L rows mix local programming, listen-in and phone line events. Only LR and LT
            // are addressed by "line". LB and LS share the name "Local program", which is allowed
            // since only codes must be unique.
            DCS.Add("LB", new Config_SiaDcs_Library("LB", "Local program", "Begin local programming begin", "unused"));
            DCS.Add("LD", new Config_SiaDcs_Library("LD", "Local program Denied", "access code incorrect", "unused"));
            DCS.Add("LE", new Config_SiaDcs_Library("LE", "Listen-in ended", "The listen-in session has been terminated", "unused"));
            DCS.Add("LF", new Config_SiaDcs_Library("LF", "Listen-in begin", "The listen-in session with the receiver has begun", "unused"));
            DCS.Add("LR", new Config_SiaDcs_Library("LR", "Phone line rest.", "Phone line restored to service", "line"));
            DCS.Add("LS", new Config_SiaDcs_Library("LS", "Local program", "Local programming successful", "unused"));
            DCS.Add("LT", new Config_SiaDcs_Library("LT", "Phone line Trouble", "Phone line report", "line"));
            DCS.Add("LU", new Config_SiaDcs_Library("LU", "Local program fail", "Local programming unsuccessful", "unused"));
            DCS.Add("LX", new Config_SiaDcs_Library("LX", "Local program ended", "A local programming session has been terminated", "unused"));
            // The medical rows follow the recurring A to U pattern, and every address is "zone".
            DCS.Add("MA", new Config_SiaDcs_Library("MA", "Medical alarm", "Emergency assistance request", "zone"));
            DCS.Add("MB", new Config_SiaDcs_Library("MB", "Medical bypass", "Zone has been bypassed", "zone"));
            DCS.Add("MH", new Config_SiaDcs_Library("MH", "Medical Alarm restore", "Alarm condition eliminated", "zone"));
            DCS.Add("MJ", new Config_SiaDcs_Library("MJ", "Medical T. rest.", "Trouble condition eliminated", "zone"));
            DCS.Add("MR", new Config_SiaDcs_Library("MR", "Medical restoral", "Alarm/trouble condition has been eliminated", "zone"));
            DCS.Add("MS", new Config_SiaDcs_Library("MS", "Medical supervisory", "Unsafe system condition exists", "zone"));
            DCS.Add("MT", new Config_SiaDcs_Library("MT", "Medical trouble", "Zone disabled by fault", "zone"));
            DCS.Add("MU", new Config_SiaDcs_Library("MU", "Medical unbypass", "Bypass has been removed", "zone"));
            // The N rows cover no-activity and perimeter arming. NF and NL are addressed by
            // "area", while NA has no address.
            DCS.Add("NA", new Config_SiaDcs_Library("NA", "No activity", "There has been no activity for a programmed amount of time", "unused"));
            DCS.Add("NF", new Config_SiaDcs_Library("NF", "Forced perimeter arm", "Some zones/points not ready", "area"));
            DCS.Add("NL", new Config_SiaDcs_Library("NL", "Perimeter armed", "An area has been perimeter armed", "area"));
            // Many O rows pair with a C row of the same second letter (OA/CA, OG/CG, OI/CI, OJ/CJ,
            // OK/CK, OS/CS, OZ/CZ, OT/CT). Each pair is still two independent entries, and editing
            // one row leaves its partner unchanged.
            DCS.Add("OA", new Config_SiaDcs_Library("OA", "Automatic opening", "System has disarm automatically", "area"));
            DCS.Add("OC", new Config_SiaDcs_Library("OC", "Cancel report", "Untyped zone cancel", "user"));
            DCS.Add("OG", new Config_SiaDcs_Library("OG", "Open area", "System has been partially disarmed", "area"));
            DCS.Add("OI", new Config_SiaDcs_Library("OI", "Fail to open", "An area has not been armed at the end of the opening window", "area"));
            DCS.Add("OJ", new Config_SiaDcs_Library("OJ", "Late open", "An area was disarmed after the opening window", "user"));
            DCS.Add("OK", new Config_SiaDcs_Library("OK", "Early open", "An area was disarmed before the opening window", "user"));
            DCS.Add("OP", new Config_SiaDcs_Library("OP", "Opening report", "Account was disarmed", "user"));
            DCS.Add("OR", new Config_SiaDcs_Library("OR", "Disarm from alarm", "Account in alarm was reset/disarmed", "user"));
            DCS.Add("OS", new Config_SiaDcs_Library("OS", "Opening Keyswitch", "account has been disarmed by Keyswitch", "zone"));
            DCS.Add("OT", new Config_SiaDcs_Library("OT", "Late to close", "System was not armed on time", "user"));
            DCS.Add("OZ", new Config_SiaDcs_Library("OZ", "Point opening", "A point, rather than a full area or account, disarmed", "zone"));
            // The panic rows follow the recurring A to U pattern. PB and PU name the panic zone in
            // their descriptions, which other groups word generically.
            DCS.Add("PA", new Config_SiaDcs_Library("PA", "Panic alarm", "Emergency assistance request, manually activated", "zone"));
            DCS.Add("PB", new Config_SiaDcs_Library("PB", "Panic bypass", "Panic zone has been bypassed", "zone"));
            DCS.Add("PH", new Config_SiaDcs_Library("PH", "Panic Alarm restore", "Alarm condition eliminated", "zone"));
            DCS.Add("PJ", new Config_SiaDcs_Library("PJ", "Panic Trouble restore", "Trouble condition eliminated", "zone"));
            DCS.Add("PR", new Config_SiaDcs_Library("PR", "Panic restoral", "Alarm/trouble condition has been eliminated", "zone"));
            DCS.Add("PS", new Config_SiaDcs_Library("PS", "Panic Supervisory", "Unsafe system condition exists", "zone"));
            DCS.Add("PT", new Config_SiaDcs_Library("PT", "Panic trouble", "Zone disabled by fault", "zone"));
            DCS.Add("PU", new Config_SiaDcs_Library("PU", "Panic unbypass", "Panic zone bypass has been removed", "zone"));
            // The emergency rows follow the same pattern. Several names contain a period after
            // "Emergency". Name is display text only and is never parsed.
            DCS.Add("QA", new Config_SiaDcs_Library("QA", "Emergency alarm", "Emergency assistance request", "zone"));
            DCS.Add("QB", new Config_SiaDcs_Library("QB", "Emergency bypass", "Zone has been bypassed", "zone"));
            DCS.Add("QH", new Config_SiaDcs_Library("QH", "Emergency. A. rest.", "Alarm condition has been eliminated", "zone"));
            DCS.Add("QJ", new Config_SiaDcs_Library("QJ", "Emergency. T. rest.", "Trouble condition has been eliminated", "zone"));
            DCS.Add("QR", new Config_SiaDcs_Library("QR", "Emergency. Restoral", "Alarm/trouble condition has been eliminated", "zone"));
            DCS.Add("QS", new Config_SiaDcs_Library("QS", "Emergency. Supervisory", "Unsafe system condition exists", "zone"));
            DCS.Add("QT", new Config_SiaDcs_Library("QT", "Emergency Trouble", "Zone disabled by fault", "zone"));
            DCS.Add("QU", new Config_SiaDcs_Library("QU", "Emergency. Unbypass", "Bypass has been removed", "zone"));
            // The R rows cover remote programming, relays, power-up and communication tests. Their
            // address fields vary between "unused", "relay", "line" and "user".
            DCS.Add("RA", new Config_SiaDcs_Library("RA", "Remote Programmer Called failed", "Transmitter failed to communicate with the remote programmer", "unused"));
            DCS.Add("RB", new Config_SiaDcs_Library("RB", "Remote Program begin", "Remote programming session initiated", "unused"));
            // RC and RO are the only rows addressed by "relay". Their descriptions call that
            // address optional, but the table itself stores only the label and no rule about
            // presence.
            DCS.Add("RC", new Config_SiaDcs_Library("RC", "Relay close", "The relay specified in the address field (optional) has energised", "relay"));
            DCS.Add("RD", new Config_SiaDcs_Library("RD", "Remote Program Denied", "Access passcode incorrect", "unused"));
            DCS.Add("RN", new Config_SiaDcs_Library("RN", "Remote reset", "A transmitter was reset via a remote programmer", "unused"));
            DCS.Add("RO", new Config_SiaDcs_Library("RO", "Relay open", "The relay specified in the address field (optional) has de-energised", "relay"));
            DCS.Add("RP", new Config_SiaDcs_Library("RP", "Automatic test", "Automatic communication test report", "unused"));
            DCS.Add("RR", new Config_SiaDcs_Library("RR", "Power up", "System lost power, is now restored", "unused"));
            DCS.Add("RS", new Config_SiaDcs_Library("RS", "Remote Program success", "Remote programming successful", "unused"));
            DCS.Add("RT", new Config_SiaDcs_Library("RT", "Data lost", "Dialer data lost, transmission error", "line"));
            DCS.Add("RU", new Config_SiaDcs_Library("RU", "Remote Program fail", "Remote programming unsuccessful", "unused"));
            DCS.Add("RX", new Config_SiaDcs_Library("RX", "Manuel test", "Manuel communication test report", "user"));
            // The sprinkler rows follow the recurring A to U pattern. Their names carry a period
            // after "Sprinkler", which is display text only.
            DCS.Add("SA", new Config_SiaDcs_Library("SA", "Sprinkler alarm", "Sprinkler flow condition exist", "zone"));
            DCS.Add("SB", new Config_SiaDcs_Library("SB", "Sprinkler. Bypass", "Sprinkler zone has been bypassed", "zone"));
            DCS.Add("SH", new Config_SiaDcs_Library("SH", "Sprinkler. Alarm restore", "Alarm condition eliminated", "zone"));
            DCS.Add("SJ", new Config_SiaDcs_Library("SJ", "Sprinkler. Trouble restore", "trouble condition eliminated", "zone"));
            DCS.Add("SR", new Config_SiaDcs_Library("SR", "Sprinkler. Restore", "Alarm/Trouble condition has been eliminated", "zone"));
            DCS.Add("SS", new Config_SiaDcs_Library("SS", "Sprinkler. supervisory.", "Unsafe sprinkler system condition", "zone"));
            DCS.Add("ST", new Config_SiaDcs_Library("ST", "Sprinkler. Trouble", "Zone disabled by fault", "zone"));
            DCS.Add("SU", new Config_SiaDcs_Library("SU", "Sprinkler. unbypass", "Sprinkler zone bypass has been removed", "zone"));
            // The T rows mix tamper events ("zone") with communicator test start and end
            // ("unused"). TX, a test report, is addressed by "zone", so the address type cannot be
            // inferred from the name.
            DCS.Add("TA", new Config_SiaDcs_Library("TA", "Tamper alarm", "Alarm equipment enclosure opened", "zone"));
            DCS.Add("TB", new Config_SiaDcs_Library("TB", "Tamper bypass", "Tamper detection has been bypassed", "zone"));
            DCS.Add("TE", new Config_SiaDcs_Library("TE", "Test end", "Communicator restored to operation", "unused"));
            DCS.Add("TR", new Config_SiaDcs_Library("TR", "Tamper restoral", "Alarm equipment enclosure has been closed", "zone"));
            DCS.Add("TS", new Config_SiaDcs_Library("TS", "Test start", "Communicator taken out of operation", "unused"));
            DCS.Add("TU", new Config_SiaDcs_Library("TU", "Tamper unbypass", "Tamper detection bypass has been removed", "zone"));
            DCS.Add("TX", new Config_SiaDcs_Library("TX", "Test Report", "an unspecified (manual or automatic) communicator test", "zone"));
            // The untyped rows follow the recurring pattern and add UX, UY and UZ. Note that UX is
            // "Undefined" here, not a test row, so the per-letter naming pattern has exceptions.
            DCS.Add("UA", new Config_SiaDcs_Library("UA", "Untyped zone Alarm", "Alarm condition from zone of unknown type", "zone"));
            DCS.Add("UB", new Config_SiaDcs_Library("UB", "Untyped zone Bypass", "Zone of unknown type has been bypassed", "zone"));
            DCS.Add("UH", new Config_SiaDcs_Library("UH", "Untyped Alarm restoral", "Alarm condition eliminated", "zone"));
            DCS.Add("UJ", new Config_SiaDcs_Library("UJ", "Untyped Trouble restoral", "Trouble condition eliminated", "zone"));
            DCS.Add("UR", new Config_SiaDcs_Library("UR", "Untyped zone restoral", "Alarm/Trouble condition eliminated from zone of unknown type", "zone"));
            DCS.Add("US", new Config_SiaDcs_Library("US", "Untyped zone sup.", "Unsafe condition from zone OK unknown type", "zone"));
            DCS.Add("UT", new Config_SiaDcs_Library("UT", "Untyped zone Trouble", "Trouble condition from zone of unknown type", "zone"));
            DCS.Add("UU", new Config_SiaDcs_Library("UU", "Untyped zone unbypass", "Bypass on zone of unknown type has been removed", "zone"));
            DCS.Add("UX", new Config_SiaDcs_Library("UX", "Undefined", "An undefined alarm condition has occurred", "unused"));
            DCS.Add("UY", new Config_SiaDcs_Library("UY", "Untyped missing Trouble", "A point which was not armed is now logically missing", "zone"));
            DCS.Add("UZ", new Config_SiaDcs_Library("UZ", "Untyped missing Alarm", "A point which was armed is now logically missing", "zone"));
            // The V rows cover printer events. The first five use "printer", while VY and VZ use
            // "unused".
            DCS.Add("VI", new Config_SiaDcs_Library("VI", "Printer paper in", "Transmitter or receiver paper in, printer X", "printer"));
            DCS.Add("VO", new Config_SiaDcs_Library("VO", "Printer paper out", "Transmitter or receiver paper out, printer X", "printer"));
            DCS.Add("VR", new Config_SiaDcs_Library("VR", "Printer restore", "Transmitter or receiver trouble restored, printer X", "printer"));
            DCS.Add("VT", new Config_SiaDcs_Library("VT", "Printer trouble", "Transmitter or receiver trouble, printer X", "printer"));
            DCS.Add("VX", new Config_SiaDcs_Library("VX", "Printer test", "Transmitter or receiver test, printer X", "printer"));
            DCS.Add("VY", new Config_SiaDcs_Library("VY", "Printer on line", "The receiver's printer is now on line", "unused"));
            DCS.Add("VZ", new Config_SiaDcs_Library("VZ", "Printer off line", "The receiver's printer is now off line", "unused"));
            // The water rows follow the recurring A to U pattern, all addressed by "zone".
            DCS.Add("WA", new Config_SiaDcs_Library("WA", "Water alarm", "Water detected at protected premise", "zone"));
            DCS.Add("WB", new Config_SiaDcs_Library("WB", "Water bypass", "Water detection has been bypassed", "zone"));
            DCS.Add("WH", new Config_SiaDcs_Library("WH", "Water alarm restoral", "Alarm condition eliminated", "zone"));
            DCS.Add("WJ", new Config_SiaDcs_Library("WJ", "Water trouble restoral", "Trouble condition eliminated", "zone"));
            DCS.Add("WR", new Config_SiaDcs_Library("WR", "Water restoral", "Alarm/Trouble condition has been eliminated", "zone"));
            DCS.Add("WS", new Config_SiaDcs_Library("WS", "Water supervisory", "Unsafe water detection system condition", "zone"));
            DCS.Add("WT", new Config_SiaDcs_Library("WT", "Water trouble", "Zone disable by fault", "zone"));
            DCS.Add("WU", new Config_SiaDcs_Library("WU", "Water unbypass", "Water detection bypass has been removed", "zone"));
            // XE and XF are the only rows addressed by "point". The other X rows use "zone".
            DCS.Add("XE", new Config_SiaDcs_Library("XE", "Extra point", "The panel has sensed an extra point not specified for this site", "point"));
            DCS.Add("XF", new Config_SiaDcs_Library("XF", "Extra RF point", "The panel has sensed an extra RF point not specified for this site", "point"));
            DCS.Add("XI", new Config_SiaDcs_Library("XI", "Sensor reset", "A user has reset a sensor", "zone"));
            DCS.Add("XR", new Config_SiaDcs_Library("XR", "TX battery restoral", "Low battery has been corrected", "zone"));
            DCS.Add("XT", new Config_SiaDcs_Library("XT", "TX battery trouble", "Low battery in wireless transmitter", "zone"));
            DCS.Add("XW", new Config_SiaDcs_Library("XW", "Forced point", "A point was forced out of the system at arm time", "zone"));
            // The Y rows describe receiver and transmitter system conditions. Most are "unused",
            // while YB, YD and YE are addressed by "line".
            DCS.Add("YB", new Config_SiaDcs_Library("YB", "Busy seconds", "Percent of time receiver's line card is on-line", "line"));
            DCS.Add("YC", new Config_SiaDcs_Library("YC", "Communication fail", "Receiver and transmitter", "unused"));
            DCS.Add("YD", new Config_SiaDcs_Library("YD", "RX line card trouble", "A line card identified by the passed address is in trouble", "line"));
            DCS.Add("YE", new Config_SiaDcs_Library("YE", "RX line card restoral", "A line card identified by the passed address is restored", "line"));
            DCS.Add("YF", new Config_SiaDcs_Library("YF", "Parameter checksum fail", "System data corrupted", "unused"));
            DCS.Add("YG", new Config_SiaDcs_Library("YG", "Parameter changed", "A transmitter's parameters have been changed", "unused"));
            DCS.Add("YK", new Config_SiaDcs_Library("YK", "Communication Restoral", "The transmitter has resumed communication with a receiver", "unused"));
            DCS.Add("YM", new Config_SiaDcs_Library("YM", "System battery missing", "The transmitter/receiver battery is missing", "unused"));
            DCS.Add("YN", new Config_SiaDcs_Library("YN", "Invalid report", "The transmitter has sent a packet with invalid data", "unused"));
            DCS.Add("YO", new Config_SiaDcs_Library("YO", "Unknown message", "An unknown message was received from automation or the printer", "unused"));
            DCS.Add("YP", new Config_SiaDcs_Library("YP", "Power supply trouble", "The transmitter/receiver has a problem with the power supply", "unused"));
            DCS.Add("YQ", new Config_SiaDcs_Library("YQ", "Power supply restored", "The transmitter/receiver's power supply has been restored", "unused"));
            DCS.Add("YR", new Config_SiaDcs_Library("YR", "System battery restoral", "Low battery has been corrected", "unused"));
            DCS.Add("YS", new Config_SiaDcs_Library("YS", "Communication trouble", "Receiver and transmitter", "unused"));
            DCS.Add("YT", new Config_SiaDcs_Library("YT", "System battery trouble", "Low battery in control/communicator", "unused"));
            DCS.Add("YW", new Config_SiaDcs_Library("YW", "Watchdog reset", "The transmitter created an internal reset", "unused"));
            DCS.Add("YX", new Config_SiaDcs_Library("YX", "Service required", "A transmitter/receiver needs service", "unused"));
            DCS.Add("YY", new Config_SiaDcs_Library("YY", "Status report", "This is a header for an account status report transmission", "unused"));
            // YZ has a unique address label. Any consumer that expects one of the common labels
            // must tolerate values it has never seen.
            DCS.Add("YZ", new Config_SiaDcs_Library("YZ", "Service completed", "required transmitter / receiver service completed", "mfr defined"));
            // The freeze rows close the table. New codes can be added anywhere in this method,
            // since the sorted dictionary orders keys by ordinal comparison and not by call order.
            DCS.Add("ZA", new Config_SiaDcs_Library("ZA", "Freeze alarm", "Low temperature detected at premise", "zone"));
            DCS.Add("ZB", new Config_SiaDcs_Library("ZB", "Freeze bypass", "Low temperature detection has been bypassed", "zone"));
            DCS.Add("ZH", new Config_SiaDcs_Library("ZH", "Freeze A. restore", "Alarm condition eliminated", "zone"));
            DCS.Add("ZJ", new Config_SiaDcs_Library("ZJ", "Freeze T. restore", "Trouble condition eliminated", "zone"));
            DCS.Add("ZR", new Config_SiaDcs_Library("ZR", "Freeze restoral", "Alarm/Trouble condition has been eliminated", "zone"));
            DCS.Add("ZS", new Config_SiaDcs_Library("ZS", "Freeze supervisory", "Unsafe freeze detection system condition", "zone"));
            DCS.Add("ZT", new Config_SiaDcs_Library("ZT", "Freeze trouble", "Zone disabled by fault", "zone"));
            DCS.Add("ZU", new Config_SiaDcs_Library("ZU", "Freeze unbypass", "Low temperature detection bypass removed", "zone"));
        }

        /// <summary>
        /// Save to file, serialize me
        /// </summary>
        public bool Save(string path)
        {
            // The method never throws. It returns true after a complete write and false on any
            // failure, and the in-memory table is not changed either way.
            try
            {
                // Save depends on Config_SiaDcs_File creating its SiaDcs_Library list when
                // constructed. If that list were null, the first Add below would throw, and Save
                // would return false without writing anything.
                Config_SiaDcs_File MF = new Config_SiaDcs_File();
                // Entries go into the file list in the dictionary's key order, ascending by code
                // ("AR", "AT", "BA", ...). That order does not depend on the order of the Add
                // calls in Default, so a saved file always comes out sorted by code.
                foreach (var item in this.DCS)
                    MF.SiaDcs_Library.Add(item.Value);

                // Any exception raised while writing the file is swallowed by the catch below. The
                // caller only sees false and never learns why.
                MF.Save(path);
                // Reaching this line means the file object's Save returned without throwing. The
                // method treats that as a complete write and keeps no other check on the file.
                return true;
            }
            catch (Exception)
            {
                // Every failure ends here, whether DCS was null, the file object's list was
                // missing or the write itself threw. The exception is discarded, so callers that
                // need the cause must check the path themselves.
                return false;
            }
        }

        /// <summary>
        /// Load from file
        /// </summary>
        public bool Load(string path)
        {
            // The method returns true when the file was read and every entry was added. It returns
            // false on any exception, and in that case DCS still holds the previous table.
            try
            {
                // The ignored instance still has to be created, because Load is called as an
                // instance method on it before the out parameter replaces it.
                Config_SiaDcs_File MF = new Config_SiaDcs_File();
                // Config_SiaDcs_File.Load returns the loaded instance through its out parameter,
                // which replaces MF. The instance created on the previous line is only there to
                // make the call and is not what the table is read from.
                MF.Load(path , out MF);
                // The new table is filled aside and replaces DCS only once every entry is in. If
                // reading the file or adding an entry fails, DCS keeps its previous contents,
                // whether those are the defaults or an earlier load.
                var dcs = new SortedDictionary<string, Config_SiaDcs_Library>();

                // A file with no library list leaves the table empty rather than falling back to
                // the defaults. Load still returns true in that case.
                if (MF.SiaDcs_Library != null)
                    foreach (var item in MF.SiaDcs_Library)
                        dcs.Add(item.Code, new Config_SiaDcs_Library(item.Code, item.Name, item.Description, item.AddressField));
                // Each row in the new table is a fresh Config_SiaDcs_Library copied field by
                // field, so later edits to the file object's rows do not reach DCS. A row with a
                // duplicate or null Code throws before this assignment, and a null row also throws
                // when its Code is read.
                this.DCS = dcs;
            }
            catch (Exception)
            {
                // A failed load is silent apart from this false. A caller that receives it is
                // still working with whatever table was in DCS before the call.
                return false;
            }

            // This is only reached once every entry has been added without a duplicate or null
            // key.
            return true;
        }

    }

    /// <summary>
    /// One row of the event-code table, with its code, short name, description and what the address
    /// field refers to. The parameterless constructor and the public settable properties allow
    /// Config_SiaDcs_File to create and fill instances when it reads a file.
    /// </summary>
    public class Config_SiaDcs_Library
    {
        /// <summary>
        /// This is the two-letter event code, and it doubles as the dictionary key in MySiaDcs.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Short display label. Several rows share the same Name (CA and CP, LB and LS), so it
        /// cannot be used to find a row.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Longer free-text explanation. Like Name, it may repeat across rows, for example the many
        /// "Zone has been bypassed" entries.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// This is free text such as "zone", "user", "area", "door" or "unused", and the values are
        /// not checked against any fixed list.
        /// </summary>
        public string AddressField { get; set; }

        /// <summary>
        /// Every field starts as an empty string rather than null, so a row created this way
        /// without values set still gives a non-null Code when it is used as a dictionary key.
        /// </summary>
        public Config_SiaDcs_Library()
        {
            // Empty strings here mean a row read from a file that lacks a Code would still reach
            // the table under the empty key instead of throwing.
            Code = "";
            // Name defaults to empty, so display code that shows it will print nothing instead of
            // failing on null.
            Name = "";
            // Description defaults to empty, for the same reason as Name.
            Description = "";
            // AddressField defaults to empty, which is distinct from the "unused" label that the
            // default table writes explicitly.
            AddressField = "";
        }

        /// <summary>
        /// The arguments are stored as given, with no checks. A null code is accepted here but
        /// fails later when the row is added to a SortedDictionary.
        /// </summary>
        public Config_SiaDcs_Library(string code, string name, string description, string addressfield)
        {
            // Code is stored without trimming or upper-casing, so a lower-case or padded code
            // becomes a separate key under the ordinal comparison the dictionary uses.
            Code = code;
            // Name, Description and AddressField may be null when passed in. Save then writes them
            // as they are, and nothing in this class replaces them with empty strings.
            Name = name;
            // Description is stored as given, with no length or content check.
            Description = description;
            // AddressField is stored as given. Its case is kept, which is why "Zone" and "zone"
            // remain different values in the table.
            AddressField = addressfield;
        }
    }
}
