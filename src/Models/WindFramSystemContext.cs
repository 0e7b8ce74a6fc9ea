/*
 * Maps the application's entity classes to database tables for Entity Framework 6, with the
 * connection string looked up in configuration by name. Each DbSet property exposes one table for
 * LINQ queries, adds and removes; the context tracks the entities it loads until SaveChanges
 * writes their changes back. OnModelCreating runs when EF first builds the model for this context
 * type and marks many string properties as non-Unicode, and one as fixed-length. EF caches that
 * model, so these column settings apply to every later instance without OnModelCreating running
 * again.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Web;

namespace WindApi.Models
{
    /// <summary>
    /// One unit of work over the database: create an instance, query or change entities through its
    /// DbSet properties, call SaveChanges, then dispose it. An instance keeps its own change
    /// tracker and connection, so one instance should not be used from several threads at once.
    /// </summary>
    public class WindFramSystemContext : DbContext
    {
        /// <summary>
        /// The "name=" form makes EF read only the connection string with this exact name from the
        /// application's configuration file. If no such entry exists, EF throws when the context
        /// first needs the connection, instead of making up a database name from conventions.
        /// Renaming the entry in configuration therefore needs the same change here.
        /// </summary>
        public WindFramSystemContext()
            : base("name=WindFramSystemContext")
        {
        }

        /// <summary>
        /// DbContext fills each public DbSet property with a set bound to its entity type when the
        /// context is built, which is why every property needs a setter. Being virtual lets a test
        /// double override a set. Entity types with no call in OnModelCreating, such as this one,
        /// get EF's default string mapping unless their own classes configure it.
        /// </summary>
        public virtual DbSet<App_InspectionResults> App_InspectionResults { get; set; }
        public virtual DbSet<App_Report> App_Report { get; set; }
        public virtual DbSet<App_TurbineSettiing> App_TurbineSettiing { get; set; }
        public virtual DbSet<Base_Depart> Base_Depart { get; set; }
        public virtual DbSet<Base_Relation> Base_Relation { get; set; }
        public virtual DbSet<Base_Resource> Base_Resource { get; set; }
        public virtual DbSet<Base_Role> Base_Role { get; set; }
        public virtual DbSet<Base_User> Base_User { get; set; }
        public virtual DbSet<Data_FitRelation> Data_FitRelation { get; set; }
        public virtual DbSet<Data_KPI_Errortime> Data_KPI_Errortime { get; set; }
        public virtual DbSet<Data_KPI_ErrorType> Data_KPI_ErrorType { get; set; }
        public virtual DbSet<Data_PSD> Data_PSD { get; set; }
        public virtual DbSet<Data_Query> Data_Query { get; set; }
        /// <summary>
        /// DataOrigin's string properties, configured further down, include host, database name,
        /// user name and password, all mapped non-Unicode.
        /// </summary>
        public virtual DbSet<DataOrigin> DataOrigin { get; set; }
        public virtual DbSet<Data_PowerCurve> Data_PowerCurve { get; set; }
        public virtual DbSet<Data_PowerCurveDetail> Data_PowerCurveDetail { get; set; }
        public virtual DbSet<Digital_Project> Digital_Project { get; set; }
        public virtual DbSet<Digital_Project_Inspector> Digital_Project_Inspector { get; set; }
        public virtual DbSet<Digital_Project_Site> Digital_Project_Site { get; set; }
        public virtual DbSet<Digital_Report> Digital_Report { get; set; }
        public virtual DbSet<Digital_Site> Digital_Site { get; set; }
        public virtual DbSet<Digital_Turbine> Digital_Turbine { get; set; }
        public virtual DbSet<Inspection_Class> Inspection_Class { get; set; }
        public virtual DbSet<Inspection_Detail> Inspection_Detail { get; set; }
        public virtual DbSet<Inspection_Examine> Inspection_Examine { get; set; }
        public virtual DbSet<Inspection_Level> Inspection_Level { get; set; }
        public virtual DbSet<Inspection_Listing> Inspection_Listing { get; set; }
        public virtual DbSet<Inspection_Range> Inspection_Range { get; set; }
        public virtual DbSet<Inspection_State> Inspection_State { get; set; }
        public virtual DbSet<Inspection_Type> Inspection_Type { get; set; }
        public virtual DbSet<Inspector_Project> Inspector_Project { get; set; }
        public virtual DbSet<Management_Inspector> Management_Inspector { get; set; }
        public virtual DbSet<Management_Manufacturer> Management_Manufacturer { get; set; }
        public virtual DbSet<Management_Type> Management_Type { get; set; }
        public virtual DbSet<Parse_Correspond> Parse_Correspond { get; set; }
        public virtual DbSet<Parse_Standard> Parse_Standard { get; set; }
        public virtual DbSet<Parse_Template> Parse_Template { get; set; }
        public virtual DbSet<Report_ChartSetting> Report_ChartSetting { get; set; }
        public virtual DbSet<Report_Interface> Report_Interface { get; set; }
        public virtual DbSet<Report_Setting> Report_Setting { get; set; }
        /// <summary>
        /// RT_FilesData has by far the largest block of configuration below; its measurements and
        /// counters are string properties, not numbers.
        /// </summary>
        public virtual DbSet<RT_FilesData> RT_FilesData { get; set; }
        /// <summary>
        /// App_CameraPhotos gets only one line of configuration, the last call in OnModelCreating.
        /// </summary>
        public virtual DbSet<App_CameraPhotos> App_CameraPhotos { get; set; }

        /// <summary>
        /// EF calls this once per context type while building the model, before the first query or
        /// save. Each call chain picks one string property and sets how its column is typed.
        /// IsUnicode(false) makes the SQL Server provider use varchar instead of nvarchar, so any
        /// character outside the column's code page is stored as '?'. The order of the calls has no
        /// effect, and configuring the same property twice only reapplies the setting. Because
        /// IsUnicode exists only on string property configurations, changing a listed property to a
        /// non-string type stops this method from compiling until its call is removed.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // DepartNum and ParentNum hold department codes, and Base_User.DepartNum further down
            // is configured the same way. Keeping both sides of such links non-Unicode lets the
            // database compare them without converting one side's type.
            modelBuilder.Entity<Base_Depart>()
                .Property(e => e.DepartNum)
                .IsUnicode(false);

            modelBuilder.Entity<Base_Depart>()
                .Property(e => e.ParentNum)
                .IsUnicode(false);

            // RoleNum and ResNum here match the non-Unicode RoleNum on Base_Role and Base_User and
            // ResNum on Base_Resource, so joins through this table compare columns of one type.
            modelBuilder.Entity<Base_Relation>()
                .Property(e => e.RoleNum)
                .IsUnicode(false);

            modelBuilder.Entity<Base_Relation>()
                .Property(e => e.ResNum)
                .IsUnicode(false);

            // Base_Resource's codes, parent path, URL, CSS name and the two IP fields are all
            // non-Unicode. Text with characters outside the code page, for example a URL with
            // non-Latin path segments, would not keep those characters once saved.
            modelBuilder.Entity<Base_Resource>()
                .Property(e => e.ResNum)
                .IsUnicode(false);

            modelBuilder.Entity<Base_Resource>()
                .Property(e => e.ParentNum)
                .IsUnicode(false);

            modelBuilder.Entity<Base_Resource>()
                .Property(e => e.ParentPath)
                .IsUnicode(false);

            modelBuilder.Entity<Base_Resource>()
                .Property(e => e.CheckboxName)
                .IsUnicode(false);

            modelBuilder.Entity<Base_Resource>()
                .Property(e => e.Url)
                .IsUnicode(false);

            modelBuilder.Entity<Base_Resource>()
                .Property(e => e.CssName)
                .IsUnicode(false);

            modelBuilder.Entity<Base_Resource>()
                .Property(e => e.CreateIp)
                .IsUnicode(false);

            modelBuilder.Entity<Base_Resource>()
                .Property(e => e.UpdateIp)
                .IsUnicode(false);

            // The role code is configured like the RoleNum columns in Base_Relation and Base_User,
            // which refer to it.
            modelBuilder.Entity<Base_Role>()
                .Property(e => e.RoleNum)
                .IsUnicode(false);

            // Every string property of Base_User configured here is non-Unicode, and Mobile alone
            // is also fixed-length.
            modelBuilder.Entity<Base_User>()
                .Property(e => e.UserName)
                .IsUnicode(false);

            // The password column is only typed here; nothing in this class reads, writes or
            // transforms its value.
            modelBuilder.Entity<Base_User>()
                .Property(e => e.PassWord)
                .IsUnicode(false);

            modelBuilder.Entity<Base_User>()
                .Property(e => e.UserCode)
                .IsUnicode(false);

            modelBuilder.Entity<Base_User>()
                .Property(e => e.Email)
                .IsUnicode(false);

            // IsFixedLength makes Mobile a char column instead of varchar. SQL Server pads char
            // values with trailing spaces up to the column length, and they come back padded. For
            // example, an 11-character value in a column of length 15 is read back with 4 trailing
            // spaces, so comparing it in C# against the unpadded string fails unless it is trimmed
            // first.
            modelBuilder.Entity<Base_User>()
                .Property(e => e.Mobile)
                .IsFixedLength()
                .IsUnicode(false);

            modelBuilder.Entity<Base_User>()
                .Property(e => e.Phone)
                .IsUnicode(false);

            modelBuilder.Entity<Base_User>()
                .Property(e => e.CreateIp)
                .IsUnicode(false);

            modelBuilder.Entity<Base_User>()
                .Property(e => e.DepartNum)
                .IsUnicode(false);

            modelBuilder.Entity<Base_User>()
                .Property(e => e.ParentCode)
                .IsUnicode(false);

            modelBuilder.Entity<Base_User>()
                .Property(e => e.RoleNum)
                .IsUnicode(false);

            // Title, X_Param and Y_Param here match the non-Unicode properties of the same names
            // on Report_ChartSetting further down.
            modelBuilder.Entity<Data_FitRelation>()
                .Property(e => e.Title)
                .IsUnicode(false);

            modelBuilder.Entity<Data_FitRelation>()
                .Property(e => e.X_Param)
                .IsUnicode(false);

            modelBuilder.Entity<Data_FitRelation>()
                .Property(e => e.Y_Param)
                .IsUnicode(false);

            modelBuilder.Entity<Data_FitRelation>()
                .Property(e => e.Creator)
                .IsUnicode(false);

            // This entity and Data_KPI_ErrorType below use different casing for similar properties
            // (errorType and Ts_State here, ts_State and contract_category there). Each lambda
            // binds to the real property, so the spelling must follow each class exactly.
            modelBuilder.Entity<Data_KPI_Errortime>()
                .Property(e => e.errorType)
                .IsUnicode(false);

            modelBuilder.Entity<Data_KPI_Errortime>()
                .Property(e => e.ErrorDescription)
                .IsUnicode(false);

            modelBuilder.Entity<Data_KPI_Errortime>()
                .Property(e => e.Ts_State)
                .IsUnicode(false);

            modelBuilder.Entity<Data_KPI_Errortime>()
                .Property(e => e.Contract_Category)
                .IsUnicode(false);

            // These four properties match those configured for Data_KPI_Errortime above except for
            // the casing of two names.
            modelBuilder.Entity<Data_KPI_ErrorType>()
                .Property(e => e.errorType)
                .IsUnicode(false);

            modelBuilder.Entity<Data_KPI_ErrorType>()
                .Property(e => e.ErrorDescription)
                .IsUnicode(false);

            modelBuilder.Entity<Data_KPI_ErrorType>()
                .Property(e => e.ts_State)
                .IsUnicode(false);

            modelBuilder.Entity<Data_KPI_ErrorType>()
                .Property(e => e.contract_category)
                .IsUnicode(false);

            // QueryStatements and TableName are plain string columns; this mapping only decides
            // their storage type and places no limit on their content.
            modelBuilder.Entity<Data_Query>()
                .Property(e => e.QueryName)
                .IsUnicode(false);

            modelBuilder.Entity<Data_Query>()
                .Property(e => e.QueryStatements)
                .IsUnicode(false);

            modelBuilder.Entity<Data_Query>()
                .Property(e => e.TableName)
                .IsUnicode(false);

            // All five DataOrigin strings, from the name through the password, are stored
            // non-Unicode.
            modelBuilder.Entity<DataOrigin>()
                .Property(e => e.Name)
                .IsUnicode(false);

            modelBuilder.Entity<DataOrigin>()
                .Property(e => e.HostAddress)
                .IsUnicode(false);

            modelBuilder.Entity<DataOrigin>()
                .Property(e => e.DataBaseName)
                .IsUnicode(false);

            modelBuilder.Entity<DataOrigin>()
                .Property(e => e.UserName)
                .IsUnicode(false);

            // Only the column type is set here; the value is stored and read back exactly as the
            // entity holds it.
            modelBuilder.Entity<DataOrigin>()
                .Property(e => e.Password)
                .IsUnicode(false);

            // Each descriptive field of Digital_Project, including names, addresses, contact
            // details and notes, is non-Unicode. Names or notes written in a script outside the
            // column's code page would be saved as '?' characters.
            modelBuilder.Entity<Digital_Project>()
                .Property(e => e.ProjectName)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Project>()
                .Property(e => e.Area)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Project>()
                .Property(e => e.Service)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Project>()
                .Property(e => e.CustomerName)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Project>()
                .Property(e => e.CustomerAddress)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Project>()
                .Property(e => e.Contact)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Project>()
                .Property(e => e.Phone)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Project>()
                .Property(e => e.Mail)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Project>()
                .Property(e => e.Note)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Project>()
                .Property(e => e.ContractNumber)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Project>()
                .Property(e => e.Creator)
                .IsUnicode(false);

            // The three link entities Digital_Project_Inspector, Digital_Project_Site and
            // Inspector_Project each have only their Creator column configured here.
            modelBuilder.Entity<Digital_Project_Inspector>()
                .Property(e => e.Creator)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Project_Site>()
                .Property(e => e.Creator)
                .IsUnicode(false);

            // Digital_Site stores Dimension and Longitude as strings, so any numeric use of them
            // needs parsing, and a value that does not parse has to be handled.
            modelBuilder.Entity<Digital_Site>()
                .Property(e => e.SiteName)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Site>()
                .Property(e => e.Area)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Site>()
                .Property(e => e.Dimension)
                .IsUnicode(false);

            // Longitude is a string property. Sorting or filtering it in a query compares text,
            // not numbers.
            modelBuilder.Entity<Digital_Site>()
                .Property(e => e.Longitude)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Site>()
                .Property(e => e.OperationsStaff)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Site>()
                .Property(e => e.Mail)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Site>()
                .Property(e => e.TurbineCode)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Site>()
                .Property(e => e.Creator)
                .IsUnicode(false);

            // Digital_Turbine's descriptive fields, including the diameter, version and serial
            // number, are strings stored non-Unicode.
            modelBuilder.Entity<Digital_Turbine>()
                .Property(e => e.TurbineName)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Turbine>()
                .Property(e => e.Manufacturer)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Turbine>()
                .Property(e => e.Type)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Turbine>()
                .Property(e => e.Drumtype)
                .IsUnicode(false);

            // ImpellerDiameter is a string, so ordering by it is textual: "100" sorts before "90"
            // because '1' is lower than '9'.
            modelBuilder.Entity<Digital_Turbine>()
                .Property(e => e.ImpellerDiameter)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Turbine>()
                .Property(e => e.Version)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Turbine>()
                .Property(e => e.SerialNumber)
                .IsUnicode(false);

            modelBuilder.Entity<Digital_Turbine>()
                .Property(e => e.Creator)
                .IsUnicode(false);

            // The Inspection_* entities share one pattern: their descriptive text and Creator
            // columns are non-Unicode.
            modelBuilder.Entity<Inspection_Class>()
                .Property(e => e.Description)
                .IsUnicode(false);

            modelBuilder.Entity<Inspection_Class>()
                .Property(e => e.Creator)
                .IsUnicode(false);

            modelBuilder.Entity<Inspection_Detail>()
                .Property(e => e.Description)
                .IsUnicode(false);

            modelBuilder.Entity<Inspection_Detail>()
                .Property(e => e.InspectionType)
                .IsUnicode(false);

            // SuperiorId is a string property, so anything it is compared with or joined to has to
            // be treated as text as well.
            modelBuilder.Entity<Inspection_Detail>()
                .Property(e => e.SuperiorId)
                .IsUnicode(false);

            modelBuilder.Entity<Inspection_Detail>()
                .Property(e => e.Creator)
                .IsUnicode(false);

            // Inspection_Examine stores site and turbine names as text, as Inspection_Range does
            // below, rather than as keys of the Digital_Site or Digital_Turbine tables.
            modelBuilder.Entity<Inspection_Examine>()
                .Property(e => e.SiteName)
                .IsUnicode(false);

            modelBuilder.Entity<Inspection_Examine>()
                .Property(e => e.TurbineName)
                .IsUnicode(false);

            modelBuilder.Entity<Inspection_Examine>()
                .Property(e => e.Creator)
                .IsUnicode(false);

            // SeriousName is the only descriptive string configured for Inspection_Level.
            modelBuilder.Entity<Inspection_Level>()
                .Property(e => e.SeriousName)
                .IsUnicode(false);

            modelBuilder.Entity<Inspection_Level>()
                .Property(e => e.Creator)
                .IsUnicode(false);

            // Manufacturer and Type are text here, as are Digital_Turbine.Manufacturer and Type
            // above, so matching rows between the two tables compares strings.
            modelBuilder.Entity<Inspection_Listing>()
                .Property(e => e.InspectionName)
                .IsUnicode(false);

            modelBuilder.Entity<Inspection_Listing>()
                .Property(e => e.Manufacturer)
                .IsUnicode(false);

            modelBuilder.Entity<Inspection_Listing>()
                .Property(e => e.Type)
                .IsUnicode(false);

            modelBuilder.Entity<Inspection_Listing>()
                .Property(e => e.InspectionType)
                .IsUnicode(false);

            modelBuilder.Entity<Inspection_Listing>()
                .Property(e => e.Creator)
                .IsUnicode(false);

            modelBuilder.Entity<Inspection_Range>()
                .Property(e => e.TurbineName)
                .IsUnicode(false);

            modelBuilder.Entity<Inspection_Range>()
                .Property(e => e.SiteName)
                .IsUnicode(false);

            modelBuilder.Entity<Inspection_Range>()
                .Property(e => e.Creator)
                .IsUnicode(false);

            // Inspection_State and Inspection_Type each have one name column plus Creator
            // configured.
            modelBuilder.Entity<Inspection_State>()
                .Property(e => e.State)
                .IsUnicode(false);

            modelBuilder.Entity<Inspection_State>()
                .Property(e => e.Creator)
                .IsUnicode(false);

            modelBuilder.Entity<Inspection_Type>()
                .Property(e => e.TypeName)
                .IsUnicode(false);

            modelBuilder.Entity<Inspection_Type>()
                .Property(e => e.Creator)
                .IsUnicode(false);

            // Inspector_Project, like the other link tables above, has only its Creator column
            // configured.
            modelBuilder.Entity<Inspector_Project>()
                .Property(e => e.Creator)
                .IsUnicode(false);

            // Management_Inspector's name, company, email and duty fields are non-Unicode, so
            // personal names in scripts outside the column's code page are not kept.
            modelBuilder.Entity<Management_Inspector>()
                .Property(e => e.Name)
                .IsUnicode(false);

            modelBuilder.Entity<Management_Inspector>()
                .Property(e => e.Company)
                .IsUnicode(false);

            modelBuilder.Entity<Management_Inspector>()
                .Property(e => e.Email)
                .IsUnicode(false);

            modelBuilder.Entity<Management_Inspector>()
                .Property(e => e.Duty)
                .IsUnicode(false);

            modelBuilder.Entity<Management_Inspector>()
                .Property(e => e.Creator)
                .IsUnicode(false);

            // The Manufacturer and TypeName columns of the two Management tables are typed here
            // the same way as the matching text fields on Digital_Turbine and Inspection_Listing.
            modelBuilder.Entity<Management_Manufacturer>()
                .Property(e => e.Manufacturer)
                .IsUnicode(false);

            modelBuilder.Entity<Management_Manufacturer>()
                .Property(e => e.Creator)
                .IsUnicode(false);

            modelBuilder.Entity<Management_Type>()
                .Property(e => e.TypeName)
                .IsUnicode(false);

            modelBuilder.Entity<Management_Type>()
                .Property(e => e.Creator)
                .IsUnicode(false);

            // StandardColumnName and ColumnName are both varchar, so the two names in a
            // Parse_Correspond row are stored alike.
            modelBuilder.Entity<Parse_Correspond>()
                .Property(e => e.StandardColumnName)
                .IsUnicode(false);

            modelBuilder.Entity<Parse_Correspond>()
                .Property(e => e.ColumnName)
                .IsUnicode(false);

            modelBuilder.Entity<Parse_Correspond>()
                .Property(e => e.Creator)
                .IsUnicode(false);

            // Parse_Standard's fields, including kW, kVAr, speeds, angles and temperatures, are
            // all string properties stored as varchar.
            modelBuilder.Entity<Parse_Standard>()
                .Property(e => e.SiteID)
                .IsUnicode(false);

            modelBuilder.Entity<Parse_Standard>()
                .Property(e => e.NodeID)
                .IsUnicode(false);

            modelBuilder.Entity<Parse_Standard>()
                .Property(e => e.TStampOfMidPoint)
                .IsUnicode(false);

            // kW is a string here. Summing or ordering it in a query works on text unless it is
            // converted first, so "9" sorts after "10".
            modelBuilder.Entity<Parse_Standard>()
                .Property(e => e.kW)
                .IsUnicode(false);

            modelBuilder.Entity<Parse_Standard>()
                .Property(e => e.kVAr)
                .IsUnicode(false);

            modelBuilder.Entity<Parse_Standard>()
                .Property(e => e.NacWSpeed)
                .IsUnicode(false);

            modelBuilder.Entity<Parse_Standard>()
                .Property(e => e.NacOrientation)
                .IsUnicode(false);

            modelBuilder.Entity<Parse_Standard>()
                .Property(e => e.Rotor)
                .IsUnicode(false);

            modelBuilder.Entity<Parse_Standard>()
                .Property(e => e.Pitch)
                .IsUnicode(false);

            modelBuilder.Entity<Parse_Standard>()
                .Property(e => e.GBoxDegC)
                .IsUnicode(false);

            modelBuilder.Entity<Parse_Standard>()
                .Property(e => e.GenDegC)
                .IsUnicode(false);

            // TemplateInformation is stored as varchar; this mapping sets no length limit.
            modelBuilder.Entity<Parse_Template>()
                .Property(e => e.TemplateInformation)
                .IsUnicode(false);

            modelBuilder.Entity<Parse_Template>()
                .Property(e => e.Creator)
                .IsUnicode(false);

            // ChartId and the axis parameter columns are strings, configured like those on
            // Data_FitRelation above.
            modelBuilder.Entity<Report_ChartSetting>()
                .Property(e => e.ChartId)
                .IsUnicode(false);

            modelBuilder.Entity<Report_ChartSetting>()
                .Property(e => e.Title)
                .IsUnicode(false);

            modelBuilder.Entity<Report_ChartSetting>()
                .Property(e => e.X_Param)
                .IsUnicode(false);

            modelBuilder.Entity<Report_ChartSetting>()
                .Property(e => e.Y_Param)
                .IsUnicode(false);

            // RT_FilesData holds flags, measurements, counters and alarm slots, every one
            // configured here as a string. Arithmetic or time-series filtering on them in LINQ
            // works on text unless the values are converted first.
            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.IsTrigger)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ReactivePower_kVAr)
                .IsUnicode(false);

            // Power_kW and the other unit-suffixed properties in this block are strings, so a
            // range filter like Power_kW > "500" compares text: "60" passes because '6' is greater
            // than '5'.
            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Power_kW)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.WindSpeed_mps)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.BrakeState)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.CrewPresent)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ErrorCode)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.GenState)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.RunState)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.YawState)
                .IsUnicode(false);

            // The three phase currents and three phase voltages are configured in descending order
            // (3, 2, 1); the order has no effect.
            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Current3_Arms)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Current2_Arms)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Current1_Arms)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Volts3_Vrms)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Volts2_Vrms)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Volts1_Vrms)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.GeneratorTemperature_DegC)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.GearBoxTemperature_DegC)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Pitch_Deg)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.RotorSpeed_rpm)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.NacelleOrientation_Deg)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.SetPoint_kW)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.TurbineOperatingPoint_kW)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.AmbTemp_DegC)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Frequency_Hz)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.TotalExport_kVArh)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.TotalImport_kVArh)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.TotalExport_kWh)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.TotalImport_kWh)
                .IsUnicode(false);

            // The Secs* counters are strings, so totals across rows need each value parsed before
            // it is added up.
            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.SecsOnlineLowSpeed)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.SecsIdling)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.SecsOnline)
                .IsUnicode(false);

            // The high and low halves of the software version ID are separate string columns, and
            // nothing in this class combines them.
            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.SoftwareVersionIDHigh)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.SoftwareVersionIDLow)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.SecsReleasedToRun)
                .IsUnicode(false);

            // The NumOf* counters are strings as well, so comparing counts in a query compares
            // text.
            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.NumOfSpeedChanges)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.NumOfCableUnwinds)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.NumOfBrakeApplications)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.NumOfYawOperations)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.NumOfStopsFault)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.NumOfStopsGrid)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.NumOfStopsEnv)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.NumOfStopsCmd)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.NumOfStarts)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.SecsCrewAtTurb)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.SecsOnlineGrdOutOfLim)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.SecsAtRedOpSetpoint)
                .IsUnicode(false);

            // NoOfActiveAlarms is text like the ActiveAlarm columns that follow, so using it as a
            // count needs parsing.
            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.NoOfActiveAlarms)
                .IsUnicode(false);

            // The calls cover ActiveAlarm1 through ActiveAlarm30 with Analogue1 placed between
            // alarms 15 and 16. Since each call stands alone, that placement changes nothing.
            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm1)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm2)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm3)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm4)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm5)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm6)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm7)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm8)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm9)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm10)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm11)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm12)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm13)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm14)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm15)
                .IsUnicode(false);

            // Analogue1 through Analogue27 are each configured once, spread out in no numeric
            // order. A property added to the entity later gets no non-Unicode setting unless a
            // call is added for it.
            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue1)
                .IsUnicode(false);

            // ActiveAlarm16 through ActiveAlarm30 continue the alarm slots after the Analogue1
            // call.
            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm16)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm17)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm18)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm19)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm20)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm21)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm22)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm23)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm24)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm25)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm26)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm27)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm28)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm29)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.ActiveAlarm30)
                .IsUnicode(false);

            // The Analogue calls from here run downward in separate runs (17 to 12, then 9 to 2,
            // then 27 to 18, then 11 and 10), and only together do they cover 2 through 27.
            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue17)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue16)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue15)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue14)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue13)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue12)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue9)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue8)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue7)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue6)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue5)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue4)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue3)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue2)
                .IsUnicode(false);

            // Analogue27 down to Analogue18 form one descending run of ten calls.
            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue27)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue26)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue25)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue24)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue23)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue22)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue21)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue20)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue19)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue18)
                .IsUnicode(false);

            // Analogue11 and Analogue10 complete the range skipped between 12 and 9 above.
            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue11)
                .IsUnicode(false);

            modelBuilder.Entity<RT_FilesData>()
                .Property(e => e.Analogue10)
                .IsUnicode(false);

            // FileSrc is non-Unicode, so a stored file path with characters outside the column's
            // code page no longer matches the original path once read back.
            modelBuilder.Entity<App_CameraPhotos>()
                .Property(e => e.FileSrc)
                .IsUnicode(false);
        }
    }
}
