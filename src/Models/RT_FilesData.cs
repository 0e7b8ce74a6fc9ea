/*
 * Holds one record of turbine readings: an integer Id, the turbine it belongs to, an optional
 * timestamp, and many text fields for live values, running totals, counters, alarm slots and
 * analogue channels. Every text property carries a DataAnnotations StringLength(50) limit, so
 * validation rejects any value longer than 50 characters, while null or empty values pass. Because
 * every reading is a string, code that averages, compares or charts them must parse them first and
 * handle text that is not a number. The class has no methods or constructors beyond the default
 * one.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    /// <summary>
    /// Any caller can create an instance with the implicit parameterless constructor and set each
    /// property; every string starts as null and both integers start at zero until assigned.
    /// </summary>
    public class RT_FilesData
    {
        /// <summary>
        /// Id and turbineId are plain ints, not nullable, so a record built without setting them
        /// reads as zero rather than as missing.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Links the record to a turbine by number; nothing in this class checks that the number
        /// names an existing turbine.
        /// </summary>
        public int turbineId { get; set; }
        /// <summary>
        /// Nullable, so a record may have no timestamp at all; code that sorts or filters by time
        /// must decide where null entries go, for example by testing HasValue before reading Value.
        /// </summary>
        public Nullable<System.DateTime> TimeStamp { get; set; }
        /// <summary>
        /// Kept as text rather than bool, so it holds whatever string was supplied and is not
        /// limited to true or false.
        /// </summary>
        [StringLength(50)]
        public string IsTrigger { get; set; }
        /// <summary>
        /// The unit suffix in each name (kVAr, kW, mps, Arms, Vrms, DegC, Hz, rpm) is the only unit
        /// information; nothing in the class converts or checks units. For example, "1523.7" is 6
        /// characters and fits the 50-character limit.
        /// </summary>
        [StringLength(50)]
        public string ReactivePower_kVAr { get; set; }
        [StringLength(50)]
        public string Power_kW { get; set; }
        [StringLength(50)]
        public string WindSpeed_mps { get; set; }
        /// <summary>
        /// Status fields such as brake, crew, error code and the generator, run and yaw states are
        /// also text, so code that maps them to states must match the strings exactly as stored.
        /// </summary>
        [StringLength(50)]
        public string BrakeState { get; set; }
        [StringLength(50)]
        public string CrewPresent { get; set; }
        [StringLength(50)]
        public string ErrorCode { get; set; }
        [StringLength(50)]
        public string GenState { get; set; }
        [StringLength(50)]
        public string RunState { get; set; }
        [StringLength(50)]
        public string YawState { get; set; }
        [StringLength(50)]
        public string Current3_Arms { get; set; }
        [StringLength(50)]
        public string Current2_Arms { get; set; }
        [StringLength(50)]
        public string Current1_Arms { get; set; }
        [StringLength(50)]
        public string Volts3_Vrms { get; set; }
        [StringLength(50)]
        public string Volts2_Vrms { get; set; }
        [StringLength(50)]
        public string Volts1_Vrms { get; set; }
        [StringLength(50)]
        public string GeneratorTemperature_DegC { get; set; }
        [StringLength(50)]
        public string GearBoxTemperature_DegC { get; set; }
        [StringLength(50)]
        public string Pitch_Deg { get; set; }
        [StringLength(50)]
        public string RotorSpeed_rpm { get; set; }
        [StringLength(50)]
        public string NacelleOrientation_Deg { get; set; }
        [StringLength(50)]
        public string SetPoint_kW { get; set; }
        [StringLength(50)]
        public string TurbineOperatingPoint_kW { get; set; }
        [StringLength(50)]
        public string AmbTemp_DegC { get; set; }
        [StringLength(50)]
        public string Frequency_Hz { get; set; }
        /// <summary>
        /// The cumulative energy totals are text too. Energy over a period comes from parsing two
        /// records' values and subtracting: 120450 minus 120000 gives 450 kWh.
        /// </summary>
        [StringLength(50)]
        public string TotalExport_kVArh { get; set; }
        [StringLength(50)]
        public string TotalImport_kVArh { get; set; }
        [StringLength(50)]
        public string TotalExport_kWh { get; set; }
        [StringLength(50)]
        public string TotalImport_kWh { get; set; }
        /// <summary>
        /// The Secs fields hold second counts as text; after parsing, dividing by 3600 gives hours,
        /// so 7200 becomes 2.
        /// </summary>
        [StringLength(50)]
        public string SecsOnlineLowSpeed { get; set; }
        [StringLength(50)]
        public string SecsIdling { get; set; }
        [StringLength(50)]
        public string SecsOnline { get; set; }
        /// <summary>
        /// The software version is stored as separate high and low parts, and nothing here combines
        /// them.
        /// </summary>
        [StringLength(50)]
        public string SoftwareVersionIDHigh { get; set; }
        [StringLength(50)]
        public string SoftwareVersionIDLow { get; set; }
        [StringLength(50)]
        public string SecsReleasedToRun { get; set; }
        /// <summary>
        /// Event counters are strings like the rest; comparing two records means parsing both
        /// values, since comparing the text orders "10" before "9".
        /// </summary>
        [StringLength(50)]
        public string NumOfSpeedChanges { get; set; }
        [StringLength(50)]
        public string NumOfCableUnwinds { get; set; }
        [StringLength(50)]
        public string NumOfBrakeApplications { get; set; }
        [StringLength(50)]
        public string NumOfYawOperations { get; set; }
        [StringLength(50)]
        public string NumOfStopsFault { get; set; }
        [StringLength(50)]
        public string NumOfStopsGrid { get; set; }
        [StringLength(50)]
        public string NumOfStopsEnv { get; set; }
        [StringLength(50)]
        public string NumOfStopsCmd { get; set; }
        [StringLength(50)]
        public string NumOfStarts { get; set; }
        [StringLength(50)]
        public string SecsCrewAtTurb { get; set; }
        [StringLength(50)]
        public string SecsOnlineGrdOutOfLim { get; set; }
        [StringLength(50)]
        public string SecsAtRedOpSetpoint { get; set; }
        /// <summary>
        /// The alarm count sits beside thirty fixed alarm slots. The class does not tie the count
        /// to how many slots are filled, so readers choose whether to use the count or scan every
        /// slot.
        /// </summary>
        [StringLength(50)]
        public string NoOfActiveAlarms { get; set; }
        [StringLength(50)]
        public string ActiveAlarm1 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm2 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm3 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm4 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm5 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm6 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm7 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm8 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm9 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm10 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm11 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm12 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm13 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm14 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm15 { get; set; }
        /// <summary>
        /// Analogue1 is declared between the 15th and 16th alarm slots, and the other channels
        /// follow in a non-numeric order. Property names, not declared position, identify each
        /// channel, which matters to any code that walks the properties in declared order.
        /// </summary>
        [StringLength(50)]
        public string Analogue1 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm16 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm17 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm18 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm19 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm20 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm21 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm22 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm23 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm24 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm25 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm26 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm27 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm28 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm29 { get; set; }
        [StringLength(50)]
        public string ActiveAlarm30 { get; set; }
        /// <summary>
        /// This run goes from Analogue17 down to Analogue2, then from 27 down to 18, then 11 and
        /// 10, which together cover channels 1 to 27 once each under the same 50-character limit.
        /// </summary>
        [StringLength(50)]
        public string Analogue17 { get; set; }
        [StringLength(50)]
        public string Analogue16 { get; set; }
        [StringLength(50)]
        public string Analogue15 { get; set; }
        [StringLength(50)]
        public string Analogue14 { get; set; }
        [StringLength(50)]
        public string Analogue13 { get; set; }
        [StringLength(50)]
        public string Analogue12 { get; set; }
        [StringLength(50)]
        public string Analogue9 { get; set; }
        [StringLength(50)]
        public string Analogue8 { get; set; }
        [StringLength(50)]
        public string Analogue7 { get; set; }
        [StringLength(50)]
        public string Analogue6 { get; set; }
        [StringLength(50)]
        public string Analogue5 { get; set; }
        [StringLength(50)]
        public string Analogue4 { get; set; }
        [StringLength(50)]
        public string Analogue3 { get; set; }
        [StringLength(50)]
        public string Analogue2 { get; set; }
        [StringLength(50)]
        public string Analogue27 { get; set; }
        [StringLength(50)]
        public string Analogue26 { get; set; }
        [StringLength(50)]
        public string Analogue25 { get; set; }
        [StringLength(50)]
        public string Analogue24 { get; set; }
        [StringLength(50)]
        public string Analogue23 { get; set; }
        [StringLength(50)]
        public string Analogue22 { get; set; }
        [StringLength(50)]
        public string Analogue21 { get; set; }
        [StringLength(50)]
        public string Analogue20 { get; set; }
        [StringLength(50)]
        public string Analogue19 { get; set; }
        [StringLength(50)]
        public string Analogue18 { get; set; }
        /// <summary>
        /// Analogue11 and Analogue10 close the record; as with every other string here, a value
        /// over 50 characters fails validation.
        /// </summary>
        [StringLength(50)]
        public string Analogue11 { get; set; }
        [StringLength(50)]
        public string Analogue10 { get; set; }
    }
}
