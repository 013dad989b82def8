/*
 * Holds a table of three-digit alarm event codes and stores it on disk as XML. Each code maps to
 * an entry that carries the code, a section heading and a description. The constructor fills the
 * table through Default with a built-in set. Save copies the entries in key order into a
 * Config_AdmCid_File, which serializes them, and Load deserializes such a file and rebuilds the
 * table from each entry's own Code. Save and Load catch every exception and report only through
 * their bool result, so callers must check it. A failed Load leaves the current table in place,
 * and a successful one replaces it whole.
 */
using System;
using System.Collections.Generic;

namespace Phoenix.Data
{
    /// <summary>
    /// After construction CID holds the built-in entries. Load and Default each assign a new
    /// dictionary object rather than editing the old one, so a reference to CID taken earlier keeps
    /// seeing the entries it had then.
    /// </summary>
    public class MyAdmCid
    {
        /// <summary>
        /// "Key" is the 3-digit Contact ID code and the Value holds the Alarm Description.
        /// </summary>
        public SortedDictionary<string, Config_AdmCid_Library> CID { get; set; }

        /// <summary>
        /// Starts from the built-in table. Reading a saved table needs a separate Load call
        /// afterwards, and if that call fails these entries stay.
        /// </summary>
        public MyAdmCid()
        {
            Default();
        }

        /// <summary>
        /// Discards whatever the table held, including entries from an earlier Load, and rebuilds
        /// the built-in set of 225 entries in sixteen sections. The key passed to Add and the Code
        /// given to each entry are written twice and must match. Save stores only the entries, and
        /// Load rebuilds keys from Code, so a mismatch would change an entry's key after a save and
        /// reload.
        /// </summary>
        public void Default()
        {
            // Every entry takes the heading held here at the moment of its Add, so each group
            // below reassigns it first. The initial empty value is never stored in any entry.
            string section = "";

            // A SortedDictionary with the default string comparer orders keys as text. Every key
            // here is exactly three digits, so that order matches numeric order. A key of another
            // length would break this: "1000" would sort between "100" and "101".
            CID = new SortedDictionary<string, Config_AdmCid_Library>();

            // The number inside a heading is only a label, since nothing parses it. It need not
            // exist as a key either: the 500 and 600 groups have no "500" or "600" entry.
            section = "100 - Medical Alarms";
            // Add throws on a key that is already present, so each code can appear only once in
            // this method. Adding an existing code here would make the constructor itself throw,
            // since it calls Default.
            CID.Add("100", new Config_AdmCid_Library("100", section, "Medical Zone"));
            CID.Add("101", new Config_AdmCid_Library("101", section, "Personal Emergency Zone"));
            CID.Add("102", new Config_AdmCid_Library("102", section, "Fail to report in Zone"));

            section = "110 - Fire Alarms";
            // Descriptions are stored exactly as written, including the trailing "Zone" or "User"
            // word. Nothing in this class strips that word or interprets it.
            CID.Add("110", new Config_AdmCid_Library("110", section, "Fire Zone"));
            CID.Add("111", new Config_AdmCid_Library("111", section, "Smoke Zone"));
            CID.Add("112", new Config_AdmCid_Library("112", section, "Combustion Zone"));
            CID.Add("113", new Config_AdmCid_Library("113", section, "Water flow Zone"));
            CID.Add("114", new Config_AdmCid_Library("114", section, "Heat Zone"));
            CID.Add("115", new Config_AdmCid_Library("115", section, "Pull Station Zone"));
            CID.Add("116", new Config_AdmCid_Library("116", section, "Duct Zone"));
            CID.Add("117", new Config_AdmCid_Library("117", section, "Flame Zone"));
            // 118 and 138 carry the same wording differing only in case, under two headings. Text
            // alone does not tell them apart; only the key does.
            CID.Add("118", new Config_AdmCid_Library("118", section, "Near Alarm Zone"));

            section = "120 - Panic Alarms";
            CID.Add("120", new Config_AdmCid_Library("120", section, "Panic Zone"));
            CID.Add("121", new Config_AdmCid_Library("121", section, "Duress User"));
            CID.Add("122", new Config_AdmCid_Library("122", section, "Silent Zone"));
            CID.Add("123", new Config_AdmCid_Library("123", section, "Audible Zone"));
            CID.Add("124", new Config_AdmCid_Library("124", section, "Duress – Access granted Zone"));
            CID.Add("125", new Config_AdmCid_Library("125", section, "Duress – Egress granted Zone"));

            // This group fills all ten codes from 130 to 139.
            section = "130 - Burglar Alarms";
            CID.Add("130", new Config_AdmCid_Library("130", section, "Burglary Zone"));
            CID.Add("131", new Config_AdmCid_Library("131", section, "Perimeter Zone"));
            CID.Add("132", new Config_AdmCid_Library("132", section, "Interior Zone"));
            CID.Add("133", new Config_AdmCid_Library("133", section, "24 Hour (Safe) Zone"));
            CID.Add("134", new Config_AdmCid_Library("134", section, "Entry/Exit Zone"));
            CID.Add("135", new Config_AdmCid_Library("135", section, "Day/night Zone"));
            CID.Add("136", new Config_AdmCid_Library("136", section, "Outdoor Zone"));
            CID.Add("137", new Config_AdmCid_Library("137", section, "Tamper Zone"));
            CID.Add("138", new Config_AdmCid_Library("138", section, "Near alarm Zone"));
            CID.Add("139", new Config_AdmCid_Library("139", section, "Intrusion Verifier Zone"));

            section = "140 - General Alarms";
            CID.Add("140", new Config_AdmCid_Library("140", section, "General Alarm Zone"));
            CID.Add("141", new Config_AdmCid_Library("141", section, "Polling loop open Zone"));
            CID.Add("142", new Config_AdmCid_Library("142", section, "Polling loop short Zone"));
            CID.Add("143", new Config_AdmCid_Library("143", section, "Expansion module failure Zone"));
            CID.Add("144", new Config_AdmCid_Library("144", section, "Sensor tamper Zone"));
            CID.Add("145", new Config_AdmCid_Library("145", section, "Expansion module tamper Zone"));
            CID.Add("146", new Config_AdmCid_Library("146", section, "Silent Burglary Zone"));
            CID.Add("147", new Config_AdmCid_Library("147", section, "Sensor Supervision Failure Zone"));

            // This group holds 13 entries: 150 to 159, then 161 to 163. There is no 160, so a
            // lookup of "160" finds nothing.
            section = "150 - 24 Hour Non-Burglary";
            CID.Add("150", new Config_AdmCid_Library("150", section, "24 Hour Non-Burglary Zone"));
            CID.Add("151", new Config_AdmCid_Library("151", section, "Gas detected Zone"));
            CID.Add("152", new Config_AdmCid_Library("152", section, "Refrigeration Zone"));
            CID.Add("153", new Config_AdmCid_Library("153", section, "Loss of heat Zone"));
            CID.Add("154", new Config_AdmCid_Library("154", section, "Water Leakage Zone"));
            CID.Add("155", new Config_AdmCid_Library("155", section, "Foil Break Zone"));
            CID.Add("156", new Config_AdmCid_Library("156", section, "Day Trouble Zone"));
            CID.Add("157", new Config_AdmCid_Library("157", section, "Low bottled gas level Zone"));
            CID.Add("158", new Config_AdmCid_Library("158", section, "High temp Zone"));
            CID.Add("159", new Config_AdmCid_Library("159", section, "Low temp Zone"));
            // 161 to 163 sit under the 150 heading only because section still holds it. A heading
            // is never derived from the code.
            CID.Add("161", new Config_AdmCid_Library("161", section, "Loss of air flow Zone"));
            CID.Add("162", new Config_AdmCid_Library("162", section, "Carbon Monoxide detected Zone"));
            CID.Add("163", new Config_AdmCid_Library("163", section, "Tank level Zone"));

            section = "200 - Fire Supervisory";
            CID.Add("200", new Config_AdmCid_Library("200", section, "Fire Supervisory Zone"));
            CID.Add("201", new Config_AdmCid_Library("201", section, "Low water pressure Zone"));
            CID.Add("202", new Config_AdmCid_Library("202", section, "Low CO2 Zone"));
            CID.Add("203", new Config_AdmCid_Library("203", section, "Gate valve sensor Zone"));
            CID.Add("204", new Config_AdmCid_Library("204", section, "Low water level Zone"));
            CID.Add("205", new Config_AdmCid_Library("205", section, "Pump activated Zone"));
            CID.Add("206", new Config_AdmCid_Library("206", section, "Pump failure Zone"));

            // 14 entries, 300 to 313 with no gaps.
            section = "300 - System Troubles";
            CID.Add("300", new Config_AdmCid_Library("300", section, "System Trouble Zone"));
            CID.Add("301", new Config_AdmCid_Library("301", section, "AC Loss Zone"));
            CID.Add("302", new Config_AdmCid_Library("302", section, "Low system battery Zone"));
            CID.Add("303", new Config_AdmCid_Library("303", section, "RAM Checksum bad Zone"));
            CID.Add("304", new Config_AdmCid_Library("304", section, "ROM checksum bad Zone"));
            CID.Add("305", new Config_AdmCid_Library("305", section, "System reset Zone"));
            CID.Add("306", new Config_AdmCid_Library("306", section, "Panel programming changed Zone"));
            CID.Add("307", new Config_AdmCid_Library("307", section, "Self-test failure Zone"));
            CID.Add("308", new Config_AdmCid_Library("308", section, "System shutdown Zone"));
            CID.Add("309", new Config_AdmCid_Library("309", section, "Battery test failure Zone"));
            CID.Add("310", new Config_AdmCid_Library("310", section, "Ground fault Zone"));
            CID.Add("311", new Config_AdmCid_Library("311", section, "Battery Missing/Dead Zone"));
            CID.Add("312", new Config_AdmCid_Library("312", section, "Power Supply Overcurrent Zone"));
            CID.Add("313", new Config_AdmCid_Library("313", section, "Engineer Reset User"));

            section = "320 - Sounder/Relay Troubles";
            CID.Add("320", new Config_AdmCid_Library("320", section, "Sounder/Relay Zone"));
            CID.Add("321", new Config_AdmCid_Library("321", section, "Bell 1 Zone"));
            CID.Add("322", new Config_AdmCid_Library("322", section, "Bell 2 Zone"));
            CID.Add("323", new Config_AdmCid_Library("323", section, "Alarm relay Zone"));
            CID.Add("324", new Config_AdmCid_Library("324", section, "Trouble relay Zone"));
            CID.Add("325", new Config_AdmCid_Library("325", section, "Reversing relay Zone"));
            CID.Add("326", new Config_AdmCid_Library("326", section, "Notification Appliance Ckt. # 3 Zone"));
            CID.Add("327", new Config_AdmCid_Library("327", section, "Notification Appliance Ckt. #4 Zone"));

            // 14 entries: 330 to 339, then 341 to 344, with no 340. Codes 331 to 333 repeat the
            // descriptions of 141 to 143 word for word, and 383 repeats 144. A description
            // therefore does not identify a code, and any reverse lookup by text would find more
            // than one.
            section = "330 - System Peripheral Trouble";
            CID.Add("330", new Config_AdmCid_Library("330", section, "System Peripheral trouble Zone"));
            CID.Add("331", new Config_AdmCid_Library("331", section, "Polling loop open Zone"));
            CID.Add("332", new Config_AdmCid_Library("332", section, "Polling loop short Zone"));
            CID.Add("333", new Config_AdmCid_Library("333", section, "Expansion module failure Zone"));
            CID.Add("334", new Config_AdmCid_Library("334", section, "Repeater failure Zone"));
            CID.Add("335", new Config_AdmCid_Library("335", section, "Local printer out of paper Zone"));
            CID.Add("336", new Config_AdmCid_Library("336", section, "Local printer failure Zone"));
            CID.Add("337", new Config_AdmCid_Library("337", section, "Exp. Module DC Loss Zone"));
            CID.Add("338", new Config_AdmCid_Library("338", section, "Exp. Module Low Batt. Zone"));
            CID.Add("339", new Config_AdmCid_Library("339", section, "Exp. Module Reset Zone"));
            CID.Add("341", new Config_AdmCid_Library("341", section, "Exp. Module Tamper Zone"));
            CID.Add("342", new Config_AdmCid_Library("342", section, "Exp. Module AC Loss Zone"));
            CID.Add("343", new Config_AdmCid_Library("343", section, "Exp. Module self-test fail Zone"));
            CID.Add("344", new Config_AdmCid_Library("344", section, "RF Receiver Jam Detect Zone"));

            section = "350 - Communication Troubles";
            CID.Add("350", new Config_AdmCid_Library("350", section, "Communication trouble Zone"));
            CID.Add("351", new Config_AdmCid_Library("351", section, "Telco 1 fault Zone"));
            CID.Add("352", new Config_AdmCid_Library("352", section, "Telco 2 fault Zone"));
            CID.Add("353", new Config_AdmCid_Library("353", section, "Long Range Radio xmitter fault Zone"));
            CID.Add("354", new Config_AdmCid_Library("354", section, "Failure to communicate event Zone"));
            CID.Add("355", new Config_AdmCid_Library("355", section, "Loss of Radio supervision Zone"));
            CID.Add("356", new Config_AdmCid_Library("356", section, "Loss of central polling Zone"));
            CID.Add("357", new Config_AdmCid_Library("357", section, "Long Range Radio VSWR problem Zone"));

            // Nine entries, 370 to 378.
            section = "370 - Protection Loop";
            CID.Add("370", new Config_AdmCid_Library("370", section, "Protection loop Zone"));
            CID.Add("371", new Config_AdmCid_Library("371", section, "Protection loop open Zone"));
            CID.Add("372", new Config_AdmCid_Library("372", section, "Protection loop short Zone"));
            CID.Add("373", new Config_AdmCid_Library("373", section, "Fire trouble Zone"));
            CID.Add("374", new Config_AdmCid_Library("374", section, "Exit error alarm (zone) Zone"));
            CID.Add("375", new Config_AdmCid_Library("375", section, "Panic zone trouble Zone"));
            CID.Add("376", new Config_AdmCid_Library("376", section, "Hold-up zone trouble Zone"));
            CID.Add("377", new Config_AdmCid_Library("377", section, "Swinger Trouble Zone"));
            CID.Add("378", new Config_AdmCid_Library("378", section, "Cross-zone Trouble Zone"));

            // 13 entries: 380 to 389, then 391 to 393, with no 390.
            section = "380 - Sensor Trouble";
            CID.Add("380", new Config_AdmCid_Library("380", section, "Sensor trouble Zone"));
            CID.Add("381", new Config_AdmCid_Library("381", section, "Loss of supervision - RF Zone"));
            CID.Add("382", new Config_AdmCid_Library("382", section, "Loss of supervision - RPM Zone"));
            CID.Add("383", new Config_AdmCid_Library("383", section, "Sensor tamper Zone"));
            CID.Add("384", new Config_AdmCid_Library("384", section, "RF low battery Zone"));
            CID.Add("385", new Config_AdmCid_Library("385", section, "Smoke detector Hi sensitivity Zone"));
            CID.Add("386", new Config_AdmCid_Library("386", section, "Smoke detector Low sensitivity Zone"));
            CID.Add("387", new Config_AdmCid_Library("387", section, "Intrusion detector Hi sensitivity Zone"));
            CID.Add("388", new Config_AdmCid_Library("388", section, "Intrusion detector Low sensitivity Zone"));
            CID.Add("389", new Config_AdmCid_Library("389", section, "Sensor self-test failure Zone"));
            CID.Add("391", new Config_AdmCid_Library("391", section, "Sensor Watch trouble Zone"));
            CID.Add("392", new Config_AdmCid_Library("392", section, "Drift Compensation Error Zone"));
            CID.Add("393", new Config_AdmCid_Library("393", section, "Maintenance Alert Zone"));

            // The largest group, 48 entries, all under this one heading. The Adds are not in
            // numeric order: 441 to 466 come before 411 to 434. SortedDictionary places each by
            // key, so enumeration, and the file Save writes, list 411 before 441 no matter the
            // order here.
            section = "400 - Open/Close/Remote Access";
            CID.Add("400", new Config_AdmCid_Library("400", section, "Open/Close User"));
            CID.Add("401", new Config_AdmCid_Library("401", section, "O/C by user User"));
            CID.Add("402", new Config_AdmCid_Library("402", section, "Group O/C User"));
            CID.Add("403", new Config_AdmCid_Library("403", section, "Automatic O/C User"));
            // The mention of 453 and 454 is part of the description text only. Nothing redirects a
            // lookup of 404 to those codes.
            CID.Add("404", new Config_AdmCid_Library("404", section, "Late to O/C (Note: use 453, 454 instead ) User"));
            CID.Add("405", new Config_AdmCid_Library("405", section, "Deferred O/C (Obsolete- do not use ) User"));
            CID.Add("406", new Config_AdmCid_Library("406", section, "Cancel User"));
            CID.Add("407", new Config_AdmCid_Library("407", section, "Remote arm/disarm User"));
            CID.Add("408", new Config_AdmCid_Library("408", section, "Quick arm User"));
            CID.Add("409", new Config_AdmCid_Library("409", section, "Keyswitch O/C User"));
            CID.Add("441", new Config_AdmCid_Library("441", section, "Armed STAY User"));
            CID.Add("442", new Config_AdmCid_Library("442", section, "Keyswitch Armed STAY User"));
            CID.Add("450", new Config_AdmCid_Library("450", section, "Exception O/C User"));
            CID.Add("451", new Config_AdmCid_Library("451", section, "Early O/C User"));
            CID.Add("452", new Config_AdmCid_Library("452", section, "Late O/C User"));
            CID.Add("453", new Config_AdmCid_Library("453", section, "Failed to Open User"));
            CID.Add("454", new Config_AdmCid_Library("454", section, "Failed to Close User"));
            CID.Add("455", new Config_AdmCid_Library("455", section, "Auto-arm Failed User"));
            CID.Add("456", new Config_AdmCid_Library("456", section, "Partial Arm User"));
            CID.Add("457", new Config_AdmCid_Library("457", section, "Exit Error (user) User"));
            CID.Add("458", new Config_AdmCid_Library("458", section, "User on Premises User"));
            CID.Add("459", new Config_AdmCid_Library("459", section, "Recent Close User"));
            // Within one heading the trailing word still varies from entry to entry, here "Zone"
            // amid "User" entries. So the heading does not decide that word.
            CID.Add("461", new Config_AdmCid_Library("461", section, "Wrong Code Entry Zone"));
            CID.Add("462", new Config_AdmCid_Library("462", section, "Legal Code Entry User"));
            CID.Add("463", new Config_AdmCid_Library("463", section, "Re-arm after Alarm User"));
            CID.Add("464", new Config_AdmCid_Library("464", section, "Auto-arm Time Extended User"));
            CID.Add("465", new Config_AdmCid_Library("465", section, "Panic Alarm Reset Zone"));
            CID.Add("466", new Config_AdmCid_Library("466", section, "Service On/Off Premises User"));
            CID.Add("411", new Config_AdmCid_Library("411", section, "Callback request made User"));
            CID.Add("412", new Config_AdmCid_Library("412", section, "Successful download/access User"));
            CID.Add("413", new Config_AdmCid_Library("413", section, "Unsuccessful access User"));
            CID.Add("414", new Config_AdmCid_Library("414", section, "System shutdown command received User"));
            CID.Add("415", new Config_AdmCid_Library("415", section, "Dialer shutdown command received User"));
            CID.Add("416", new Config_AdmCid_Library("416", section, "Successful Upload Zone"));
            CID.Add("421", new Config_AdmCid_Library("421", section, "Access denied User"));
            CID.Add("422", new Config_AdmCid_Library("422", section, "Access report by user User"));
            CID.Add("423", new Config_AdmCid_Library("423", section, "Forced Access Zone"));
            CID.Add("424", new Config_AdmCid_Library("424", section, "Egress Denied User"));
            CID.Add("425", new Config_AdmCid_Library("425", section, "Egress Granted User"));
            CID.Add("426", new Config_AdmCid_Library("426", section, "Access Door propped open Zone"));
            CID.Add("427", new Config_AdmCid_Library("427", section, "Access point Door Status Monitor trouble Zone"));
            CID.Add("428", new Config_AdmCid_Library("428", section, "Access point Request To Exit trouble Zone"));
            CID.Add("429", new Config_AdmCid_Library("429", section, "Access program mode entry User"));
            CID.Add("430", new Config_AdmCid_Library("430", section, "Access program mode exit User"));
            CID.Add("431", new Config_AdmCid_Library("431", section, "Access threat level change User"));
            CID.Add("432", new Config_AdmCid_Library("432", section, "Access relay/trigger fail Zone"));
            CID.Add("433", new Config_AdmCid_Library("433", section, "Access RTE shunt Zone"));
            CID.Add("434", new Config_AdmCid_Library("434", section, "Access DSM shunt Zone"));

            // 22 entries starting at 501, with no "500" key. The group jumps from 501 to 520 and
            // later to 531, 551 and 570, so codes in between are absent.
            section = "500 - Bypasses/Disables";
            CID.Add("501", new Config_AdmCid_Library("501", section, "Access reader disable Zone"));
            CID.Add("520", new Config_AdmCid_Library("520", section, "Sounder/Relay Disable Zone"));
            CID.Add("521", new Config_AdmCid_Library("521", section, "Bell 1 disable Zone"));
            CID.Add("522", new Config_AdmCid_Library("522", section, "Bell 2 disable Zone"));
            CID.Add("523", new Config_AdmCid_Library("523", section, "Alarm relay disable Zone"));
            CID.Add("524", new Config_AdmCid_Library("524", section, "Trouble relay disable Zone"));
            CID.Add("525", new Config_AdmCid_Library("525", section, "Reversing relay disable Zone"));
            CID.Add("526", new Config_AdmCid_Library("526", section, "Notification Appliance Ckt. # 3 disable Zone"));
            CID.Add("527", new Config_AdmCid_Library("527", section, "Notification Appliance Ckt. # 4 disable Zone"));
            CID.Add("531", new Config_AdmCid_Library("531", section, "Module Added Zone"));
            CID.Add("532", new Config_AdmCid_Library("532", section, "Module Removed Zone"));
            CID.Add("551", new Config_AdmCid_Library("551", section, "Dialer disabled Zone"));
            CID.Add("552", new Config_AdmCid_Library("552", section, "Radio transmitter disabled Zone"));
            CID.Add("553", new Config_AdmCid_Library("553", section, "Remote Upload/Download disabled Zone"));
            CID.Add("570", new Config_AdmCid_Library("570", section, "Zone/Sensor bypass Zone"));
            CID.Add("571", new Config_AdmCid_Library("571", section, "Fire bypass Zone"));
            CID.Add("572", new Config_AdmCid_Library("572", section, "24 Hour zone bypass Zone"));
            CID.Add("573", new Config_AdmCid_Library("573", section, "Burg. Bypass Zone"));
            CID.Add("574", new Config_AdmCid_Library("574", section, "Group bypass User"));
            CID.Add("575", new Config_AdmCid_Library("575", section, "Swinger bypass Zone"));
            CID.Add("576", new Config_AdmCid_Library("576", section, "Access zone shunt Zone"));
            CID.Add("577", new Config_AdmCid_Library("577", section, "Access point bypass Zone"));

            // 33 entries starting at 601. The group skips 610, 617 to 620, 633 to 640 and 643 to
            // 650, so lookups of those codes find nothing.
            section = "600 - Test/Miscellaneous";
            CID.Add("601", new Config_AdmCid_Library("601", section, "Manual trigger test report Zone"));
            CID.Add("602", new Config_AdmCid_Library("602", section, "Periodic test report Zone"));
            CID.Add("603", new Config_AdmCid_Library("603", section, "Periodic RF transmission Zone"));
            CID.Add("604", new Config_AdmCid_Library("604", section, "Fire test User"));
            CID.Add("605", new Config_AdmCid_Library("605", section, "Status report to follow Zone"));
            CID.Add("606", new Config_AdmCid_Library("606", section, "Listen-in to follow Zone"));
            CID.Add("607", new Config_AdmCid_Library("607", section, "Walk test mode User"));
            CID.Add("608", new Config_AdmCid_Library("608", section, "Periodic test - System Trouble Present Zone"));
            CID.Add("609", new Config_AdmCid_Library("609", section, "Video Xmitter active Zone"));
            CID.Add("611", new Config_AdmCid_Library("611", section, "Point tested OK Zone"));
            CID.Add("612", new Config_AdmCid_Library("612", section, "Point not tested Zone"));
            CID.Add("613", new Config_AdmCid_Library("613", section, "Intrusion Zone Walk Tested Zone"));
            CID.Add("614", new Config_AdmCid_Library("614", section, "Fire Zone Walk Tested Zone"));
            CID.Add("615", new Config_AdmCid_Library("615", section, "Panic Zone Walk Tested Zone"));
            CID.Add("616", new Config_AdmCid_Library("616", section, "Service Request Zone"));
            CID.Add("621", new Config_AdmCid_Library("621", section, "Event Log reset Zone"));
            CID.Add("622", new Config_AdmCid_Library("622", section, "Event Log 50% full Zone"));
            CID.Add("623", new Config_AdmCid_Library("623", section, "Event Log 90% full Zone"));
            CID.Add("624", new Config_AdmCid_Library("624", section, "Event Log overflow Zone"));
            CID.Add("625", new Config_AdmCid_Library("625", section, "Time/Date reset User"));
            CID.Add("626", new Config_AdmCid_Library("626", section, "Time/Date inaccurate Zone"));
            CID.Add("627", new Config_AdmCid_Library("627", section, "Program mode entry Zone"));
            CID.Add("628", new Config_AdmCid_Library("628", section, "Program mode exit Zone"));
            CID.Add("629", new Config_AdmCid_Library("629", section, "32 Hour Event log marker Zone"));
            CID.Add("630", new Config_AdmCid_Library("630", section, "Schedule change Zone"));
            CID.Add("631", new Config_AdmCid_Library("631", section, "Exception schedule change Zone"));
            CID.Add("632", new Config_AdmCid_Library("632", section, "Access schedule change Zone"));
            CID.Add("641", new Config_AdmCid_Library("641", section, "Senior Watch Trouble Zone"));
            CID.Add("642", new Config_AdmCid_Library("642", section, "Latch-key Supervision User"));
            CID.Add("651", new Config_AdmCid_Library("651", section, "Reserved for Ademco Use Zone"));
            CID.Add("652", new Config_AdmCid_Library("652", section, "Reserved for Ademco Use User"));
            CID.Add("653", new Config_AdmCid_Library("653", section, "Reserved for Ademco Use User"));
            CID.Add("654", new Config_AdmCid_Library("654", section, "System Inactivity Zone"));
        }

        /// <summary>
        /// Returns true only when the whole file was written. CID is not changed, and no keys are
        /// written: each entry goes out with its own Code, Section and Description. The entries
        /// come in key order because the SortedDictionary is enumerated, so for the built-in table
        /// the file lists 100 first and 654 last.
        /// </summary>
        public bool Save(string path)
        {
            try
            {
                // A fresh file object starts with an empty list, so only the entries added below
                // are written.
                Config_AdmCid_File thisFile = new Config_AdmCid_File();

                foreach(KeyValuePair <string, Config_AdmCid_Library> eachCid in CID)
                {
                    // The list receives the same entry objects that CID holds, not copies. Load
                    // later builds new ones from what it reads.
                    thisFile.AdmCid_Library.Add(eachCid.Value);
                }

                // This creates or overwrites the file at path. An exception from a bad path or a
                // denied write ends up in the catch below.
                thisFile.Save(path);

                return true;
            }
            catch(Exception ex)
            {
                // Any exception becomes false, and the caller gets no detail on what failed.
                return false;
            }
        }

        /// <summary>
        /// Returns true when the file was read and every entry went into the new table. It returns
        /// false on a missing or unreadable file, XML the serializer rejects, or a null or repeated
        /// Code. Nothing here checks that a code has three digits.
        /// </summary>
        public bool Load(string path)
        {
            try
            {
                // This instance only supplies a method to call. The out argument on the next line
                // replaces it with the object read from the file.
                Config_AdmCid_File thisFile = new Config_AdmCid_File();

                // If deserializing yields null, thisFile becomes null and the property read below
                // throws, which the catch turns into false.
                thisFile.Load(path, out thisFile);

                // The new table is filled aside and takes the old one's place only once every entry
                // is in, so on any failure CID keeps its previous contents.
                var cid = new SortedDictionary<string, Config_AdmCid_Library>();

                // A file whose list comes back null is treated as empty. The swap below then
                // leaves CID empty rather than falling back to Default.
                if (thisFile.AdmCid_Library != null)
                {
                    // Keys come from each Code exactly as stored, with no trimming or check of
                    // length or digits. A saved code of "99" would be kept and, compared as text,
                    // would sort after "654".
                    foreach (Config_AdmCid_Library eachCid in thisFile.AdmCid_Library)
                    {
                        // Each entry keeps the section the file holds. A code that appears twice
                        // in the file makes Add throw, and Load returns false.
                        cid.Add(eachCid.Code, new Config_AdmCid_Library(eachCid.Code, eachCid.Section, eachCid.Description));
                    }
                }
                CID = cid;
            }
            catch(Exception ex)
            {
                // Any exception inside the block arrives here before CID is assigned, so the
                // caller sees false with the previous table intact.
                return false;
            }

            //All done
            return true;
        }
    }
}
