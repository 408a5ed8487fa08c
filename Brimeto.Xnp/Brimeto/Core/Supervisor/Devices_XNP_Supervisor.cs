namespace Brimeto.Core.Supervisor {
    using System;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using Brimeto.Core.CommonTypes;
    using System.IO;
    
    
    /// <summary>
    ///Deprecated Version of FirmwarePackageInfo
    ///End users must not use this variable
    ///</summary>
    [System.Obsolete()]
    [Variable()]
    internal class FirmwarePackageInfoV1 : VariableType {
        
        /// <summary>
        ///This Variables Supervisor unique id : 65286
        ///</summary>
        public const ushort VariableId = 65286;
        
        private Brimeto.Types.TStringA lastVersion;
        
        private Brimeto.Types.TStringA currentVersion;
        
        private Brimeto.Core.CommonTypes.TSyncTime loadCompleted;
        
        private Brimeto.Core.CommonTypes.TSyncTime loadStarted;
        
        private Brimeto.Types.TStringA comment;
        
        /// <summary>
        /// Every field starts as an empty instance, so Equals and ToBinaryStream work on a
        /// default-constructed object before any parse.
        /// </summary>
        public FirmwarePackageInfoV1() {
            this.lastVersion = new Brimeto.Types.TStringA();
            this.currentVersion = new Brimeto.Types.TStringA();
            this.loadCompleted = new Brimeto.Core.CommonTypes.TSyncTime();
            this.loadStarted = new Brimeto.Core.CommonTypes.TSyncTime();
            this.comment = new Brimeto.Types.TStringA();
        }
        
        /// <summary>
        ///Create Instance of FirmwarePackageInfoV1
        ///</summary>
        /// <param name="lastVersion"> Previous loaded firmware version, Version of firmware prior to the most recent load </param>
        /// <param name="currentVersion"> Current firmware version, Version of firmware currently in use </param>
        /// <param name="loadCompleted"> Time last load was successfully completed </param>
        /// <param name="loadStarted"> Time last load was started </param>
        /// <param name="comment"> User defined text that states the reason for the current firmware load </param>
        public FirmwarePackageInfoV1(Brimeto.Types.TStringA lastVersion, Brimeto.Types.TStringA currentVersion, Brimeto.Core.CommonTypes.TSyncTime loadCompleted, Brimeto.Core.CommonTypes.TSyncTime loadStarted, Brimeto.Types.TStringA comment) {
            // The arguments are stored as given, with no null check. A null argument makes a later
            // Equals or ToBinaryStream throw.
            this.lastVersion = lastVersion;
            this.currentVersion = currentVersion;
            this.loadCompleted = loadCompleted;
            this.loadStarted = loadStarted;
            this.comment = comment;
        }
        
        /// <summary>
        ///Previous loaded firmware version, 
        ///Version of firmware prior to the most recent load
        ///</summary>
        public Brimeto.Types.TStringA LastVersion {
            get {
                return this.lastVersion;
            }
            set {
                this.lastVersion = value;
            }
        }
        
        /// <summary>
        ///Current firmware version,
        ///Version of firmware currently in use
        ///</summary>
        public Brimeto.Types.TStringA CurrentVersion {
            get {
                return this.currentVersion;
            }
            set {
                this.currentVersion = value;
            }
        }
        
        /// <summary>
        ///Time last load was successfully completed
        ///</summary>
        public Brimeto.Core.CommonTypes.TSyncTime LoadCompleted {
            get {
                return this.loadCompleted;
            }
            set {
                this.loadCompleted = value;
            }
        }
        
        /// <summary>
        ///Time last load was started
        ///</summary>
        public Brimeto.Core.CommonTypes.TSyncTime LoadStarted {
            get {
                return this.loadStarted;
            }
            set {
                this.loadStarted = value;
            }
        }
        
        /// <summary>
        ///User defined text that states the reason for the current firmware load
        ///</summary>
        public Brimeto.Types.TStringA Comment {
            get {
                return this.comment;
            }
            set {
                this.comment = value;
            }
        }
        
        /// <summary>
        ///This Variables Supervisor unique id
        ///</summary>
        public override ushort Variable_Id {
            get {
                return VariableId;
            }
        }
        
        /// <summary>
        /// Category 2 is shared by both firmware package types and ProductionData.
        /// </summary>
        public override ushort Category {
            get {
                return 2;
            }
        }
        
        /// <summary>
        /// All four types in this file report 255 here.
        /// </summary>
        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        /// <summary>
        /// Every instance hashes to 0, so hashing never disagrees with the field-by-field Equals
        /// below, at the cost of all instances sharing one bucket. Any hash that mixes fields would
        /// have to use exactly the fields Equals compares.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            // An exact type match is required, so a derived type never compares equal through this
            // branch. Other types fall through to base.Equals.
            if ((obj.GetType() == typeof(FirmwarePackageInfoV1))) {
                FirmwarePackageInfoV1 b = ((FirmwarePackageInfoV1)(obj));
                // The field comparisons call Equals on this instance's fields, so a field set to
                // null through a property or constructor throws here instead of comparing.
                if ((this.lastVersion.Equals(b.lastVersion) == false)) {
                    return false;
                }
                if ((this.currentVersion.Equals(b.currentVersion) == false)) {
                    return false;
                }
                if ((this.loadCompleted.Equals(b.loadCompleted) == false)) {
                    return false;
                }
                if ((this.loadStarted.Equals(b.loadStarted) == false)) {
                    return false;
                }
                if ((this.comment.Equals(b.comment) == false)) {
                    return false;
                }
                return true;
            }
            // Reached only for objects of a different type. The outcome depends on the base
            // class's Equals, not on the fields compared above.
            return base.Equals(obj);
        }
        
        /// <summary>
        /// Casting to object avoids calling this operator again. Two nulls are equal, and a null
        /// left side against a non-null right is unequal.
        /// </summary>
        public static bool operator ==(FirmwarePackageInfoV1 a, FirmwarePackageInfoV1 b) {
            if (((object)a) == null) {
                if (((object)b) == null) {
                    return true;
                }
                return false;
            }
            // A null right side reaches Equals, which returns false for null.
            return a.Equals(b);
        }
        
        public static bool operator !=(FirmwarePackageInfoV1 a, FirmwarePackageInfoV1 b) {
            // Defined as the negation of ==, so both operators share the same null handling and
            // field comparison.
            return (a == b) == false;
        }
        
        /// <summary>
        /// Wire order is lastVersion, currentVersion, loadCompleted, loadStarted, comment.
        /// loadCompleted goes before loadStarted here, and ParseBinaryStream must keep that same
        /// order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                this.lastVersion.ToBinaryStream(writer);
                this.currentVersion.ToBinaryStream(writer);
                this.loadCompleted.ToBinaryStream(writer);
                this.loadStarted.ToBinaryStream(writer);
                this.comment.ToBinaryStream(writer);
            }
            catch (Exception) {
                // The bare throw rethrows with the original stack trace and adds no handling, so
                // any failure from a field writer reaches the caller unchanged.
                throw;
            }
        }
        
        /// <summary>
        /// Fields are read in the same order ToBinaryStream writes them. Reordering either side
        /// alone shifts every later field and misreads the message. The count argument is not used,
        /// so how much is consumed depends only on what each UnPack reads.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                Globals.UnPack(reader, out this.lastVersion);
                Globals.UnPack(reader, out this.currentVersion);
                Globals.UnPack(reader, out this.loadCompleted);
                Globals.UnPack(reader, out this.loadStarted);
                Globals.UnPack(reader, out this.comment);
                // Complete is set only after all five fields unpacked without throwing. A partial
                // read never reports Complete, though fields read before the failure keep their
                // new values.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception) {
                // Failed is recorded before rethrowing, so a caller that catches the exception can
                // still see that this instance holds a partial parse.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    ///FirmwarePackageInfo
    ///The content of the Firmware Package Table as well as the version of the currently loaded firmware.
    ///</summary>
    [Variable()]
    internal class FirmwarePackageInfoV2 : VariableType {
        
        /// <summary>
        ///This Variables Supervisor unique id : 65287
        ///</summary>
        public const ushort VariableId = 65287;
        
        private Brimeto.Core.CommonTypes.PackageVersion previousVersion;
        
        private Brimeto.Core.CommonTypes.VersionNumber previousBuild;
        
        private Brimeto.Core.CommonTypes.PackageVersion currentVersion;
        
        private Brimeto.Core.CommonTypes.VersionNumber currentBuild;
        
        private Brimeto.Core.CommonTypes.TSyncTime loadCompleted;
        
        private Brimeto.Core.CommonTypes.TSyncTime loadStarted;
        
        private Brimeto.Types.TBool valid;
        
        private Brimeto.Types.TStringA comment;
        
        /// <summary>
        /// Each field defaults to an empty instance so a fresh object can be compared or written
        /// immediately.
        /// </summary>
        public FirmwarePackageInfoV2() {
            this.previousVersion = new Brimeto.Core.CommonTypes.PackageVersion();
            this.previousBuild = new Brimeto.Core.CommonTypes.VersionNumber();
            this.currentVersion = new Brimeto.Core.CommonTypes.PackageVersion();
            this.currentBuild = new Brimeto.Core.CommonTypes.VersionNumber();
            this.loadCompleted = new Brimeto.Core.CommonTypes.TSyncTime();
            this.loadStarted = new Brimeto.Core.CommonTypes.TSyncTime();
            this.valid = new Brimeto.Types.TBool();
            this.comment = new Brimeto.Types.TStringA();
        }
        
        /// <summary>
        ///Create Instance of FirmwarePackageInfoV2
        ///</summary>
        /// <param name="previousVersion"> Previous loaded firmware version, Version of firmware prior to the most recent load </param>
        /// <param name="previousBuild"> Previous loaded firmware Build, Build of firmware prior to the most recent load </param>
        /// <param name="currentVersion"> Current firmware version, Version of firmware currently in use </param>
        /// <param name="currentBuild"> Current firmware build number, Build of firmware currently in use </param>
        /// <param name="loadCompleted"> Time last load was successfully completed </param>
        /// <param name="loadStarted"> Time last load was started </param>
        /// <param name="valid"> True If User Firmware Image is Valid, False If Not </param>
        /// <param name="comment"> User defined text that states the reason for the current firmware load </param>
        public FirmwarePackageInfoV2(Brimeto.Core.CommonTypes.PackageVersion previousVersion, Brimeto.Core.CommonTypes.VersionNumber previousBuild, Brimeto.Core.CommonTypes.PackageVersion currentVersion, Brimeto.Core.CommonTypes.VersionNumber currentBuild, Brimeto.Core.CommonTypes.TSyncTime loadCompleted, Brimeto.Core.CommonTypes.TSyncTime loadStarted, Brimeto.Types.TBool valid, Brimeto.Types.TStringA comment) {
            // References are stored without checks or copies, so the caller's objects become this
            // instance's fields.
            this.previousVersion = previousVersion;
            this.previousBuild = previousBuild;
            this.currentVersion = currentVersion;
            this.currentBuild = currentBuild;
            this.loadCompleted = loadCompleted;
            this.loadStarted = loadStarted;
            this.valid = valid;
            this.comment = comment;
        }
        
        /// <summary>
        ///Previous loaded firmware version, 
        ///Version of firmware prior to the most recent load
        ///</summary>
        public Brimeto.Core.CommonTypes.PackageVersion PreviousVersion {
            get {
                return this.previousVersion;
            }
            set {
                this.previousVersion = value;
            }
        }
        
        /// <summary>
        ///Previous loaded firmware Build, 
        ///Build of firmware prior to the most recent load
        ///</summary>
        public Brimeto.Core.CommonTypes.VersionNumber PreviousBuild {
            get {
                return this.previousBuild;
            }
            set {
                this.previousBuild = value;
            }
        }
        
        /// <summary>
        ///Current firmware version,
        ///Version of firmware currently in use
        ///</summary>
        public Brimeto.Core.CommonTypes.PackageVersion CurrentVersion {
            get {
                return this.currentVersion;
            }
            set {
                this.currentVersion = value;
            }
        }
        
        /// <summary>
        ///Current firmware build number, 
        ///Build of firmware currently in use
        ///</summary>
        public Brimeto.Core.CommonTypes.VersionNumber CurrentBuild {
            get {
                return this.currentBuild;
            }
            set {
                this.currentBuild = value;
            }
        }
        
        /// <summary>
        ///Time last load was successfully completed
        ///</summary>
        public Brimeto.Core.CommonTypes.TSyncTime LoadCompleted {
            get {
                return this.loadCompleted;
            }
            set {
                this.loadCompleted = value;
            }
        }
        
        /// <summary>
        ///Time last load was started
        ///</summary>
        public Brimeto.Core.CommonTypes.TSyncTime LoadStarted {
            get {
                return this.loadStarted;
            }
            set {
                this.loadStarted = value;
            }
        }
        
        /// <summary>
        ///True If User Firmware Image is Valid,
        ///False If Not
        ///</summary>
        public Brimeto.Types.TBool Valid {
            get {
                return this.valid;
            }
            set {
                this.valid = value;
            }
        }
        
        /// <summary>
        ///User defined text that states the reason for the current firmware load
        ///</summary>
        public Brimeto.Types.TStringA Comment {
            get {
                return this.comment;
            }
            set {
                this.comment = value;
            }
        }
        
        /// <summary>
        ///This Variables Supervisor unique id
        ///</summary>
        public override ushort Variable_Id {
            get {
                return VariableId;
            }
        }
        
        public override ushort Category {
            get {
                return 2;
            }
        }
        
        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        /// <summary>
        /// A constant hash stays consistent with Equals, which compares all eight fields.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            // Requires the exact runtime type. FirmwarePackageInfoV1, despite holding similar
            // data, never compares equal to this type.
            if ((obj.GetType() == typeof(FirmwarePackageInfoV2))) {
                FirmwarePackageInfoV2 b = ((FirmwarePackageInfoV2)(obj));
                // Comparison stops at the first field that differs. Each field must be non-null,
                // or its Equals call throws.
                if ((this.previousVersion.Equals(b.previousVersion) == false)) {
                    return false;
                }
                if ((this.previousBuild.Equals(b.previousBuild) == false)) {
                    return false;
                }
                if ((this.currentVersion.Equals(b.currentVersion) == false)) {
                    return false;
                }
                if ((this.currentBuild.Equals(b.currentBuild) == false)) {
                    return false;
                }
                if ((this.loadCompleted.Equals(b.loadCompleted) == false)) {
                    return false;
                }
                if ((this.loadStarted.Equals(b.loadStarted) == false)) {
                    return false;
                }
                if ((this.valid.Equals(b.valid) == false)) {
                    return false;
                }
                if ((this.comment.Equals(b.comment) == false)) {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        
        public static bool operator ==(FirmwarePackageInfoV2 a, FirmwarePackageInfoV2 b) {
            if (((object)a) == null) {
                if (((object)b) == null) {
                    return true;
                }
                return false;
            }
            return a.Equals(b);
        }
        
        public static bool operator !=(FirmwarePackageInfoV2 a, FirmwarePackageInfoV2 b) {
            return (a == b) == false;
        }
        
        /// <summary>
        /// valid sits between loadStarted and comment on the wire. This layout differs from
        /// FirmwarePackageInfoV1, so the two ids cannot share one parser.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                this.previousVersion.ToBinaryStream(writer);
                this.previousBuild.ToBinaryStream(writer);
                this.currentVersion.ToBinaryStream(writer);
                this.currentBuild.ToBinaryStream(writer);
                this.loadCompleted.ToBinaryStream(writer);
                this.loadStarted.ToBinaryStream(writer);
                this.valid.ToBinaryStream(writer);
                this.comment.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }
        
        /// <summary>
        /// The read order must mirror ToBinaryStream exactly: previousVersion, previousBuild,
        /// currentVersion, currentBuild, loadCompleted, loadStarted, valid, comment. The count
        /// argument is ignored.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                Globals.UnPack(reader, out this.previousVersion);
                Globals.UnPack(reader, out this.previousBuild);
                Globals.UnPack(reader, out this.currentVersion);
                Globals.UnPack(reader, out this.currentBuild);
                Globals.UnPack(reader, out this.loadCompleted);
                Globals.UnPack(reader, out this.loadStarted);
                Globals.UnPack(reader, out this.valid);
                Globals.UnPack(reader, out this.comment);
                // Set only after all eight fields were read. An exception leaves earlier fields
                // overwritten and marks the parse as Failed.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    ///Production information for the Instrument
    ///</summary>
    [Variable()]
    internal class ProductionData : VariableType {
        
        /// <summary>
        ///This Variables Supervisor unique id : 65288
        ///</summary>
        public const ushort VariableId = 65288;
        
        private Brimeto.Types.TStringA productionNumber;
        
        private Brimeto.Types.TBool prototypeInstrument;
        
        /// <summary>
        ///Create instant of ProductionData
        ///</summary>
        public ProductionData() {
            this.productionNumber = new Brimeto.Types.TStringA();
            this.prototypeInstrument = new Brimeto.Types.TBool();
        }
        
        /// <summary>
        ///Create Instance of ProductionData
        ///</summary>
        /// <param name="productionNumber"> Unique identification number assigned to instrument during production.  Each instrument building has a unique </param>
        ///numbering system
        /// <param name="prototypeInstrument"> True If Instrument is an Engineering Prototype </param>
        public ProductionData(Brimeto.Types.TStringA productionNumber, Brimeto.Types.TBool prototypeInstrument) {
            // Stored as given. A null argument surfaces later, when Equals or ToBinaryStream is
            // called.
            this.productionNumber = productionNumber;
            this.prototypeInstrument = prototypeInstrument;
        }
        
        /// <summary>
        ///Unique identification number assigned to instrument during production.  Each instrument building has a unique
        ///numbering system
        ///</summary>
        public Brimeto.Types.TStringA ProductionNumber {
            get {
                return this.productionNumber;
            }
            set {
                this.productionNumber = value;
            }
        }
        
        /// <summary>
        ///True If Instrument is an Engineering Prototype
        ///</summary>
        public Brimeto.Types.TBool PrototypeInstrument {
            get {
                return this.prototypeInstrument;
            }
            set {
                this.prototypeInstrument = value;
            }
        }
        
        /// <summary>
        ///This Variables Supervisor unique id
        ///</summary>
        public override ushort Variable_Id {
            get {
                return VariableId;
            }
        }
        
        public override ushort Category {
            get {
                return 2;
            }
        }
        
        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        /// <summary>
        /// The hash is constant so it never contradicts the two-field Equals.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            // Equal only to another ProductionData whose production number and prototype flag both
            // match.
            if ((obj.GetType() == typeof(ProductionData))) {
                ProductionData b = ((ProductionData)(obj));
                if ((this.productionNumber.Equals(b.productionNumber) == false)) {
                    return false;
                }
                if ((this.prototypeInstrument.Equals(b.prototypeInstrument) == false)) {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        
        public static bool operator ==(ProductionData a, ProductionData b) {
            if (((object)a) == null) {
                if (((object)b) == null) {
                    return true;
                }
                return false;
            }
            return a.Equals(b);
        }
        
        public static bool operator !=(ProductionData a, ProductionData b) {
            return (a == b) == false;
        }
        
        /// <summary>
        /// Writes productionNumber and then prototypeInstrument. Inserting a field between them
        /// breaks parsing for existing readers.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                this.productionNumber.ToBinaryStream(writer);
                this.prototypeInstrument.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }
        
        /// <summary>
        /// productionNumber is read first, then prototypeInstrument, matching ToBinaryStream. The
        /// count argument is ignored.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                Globals.UnPack(reader, out this.productionNumber);
                Globals.UnPack(reader, out this.prototypeInstrument);
                // Complete is set only when both fields were read.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    ///System uptime and last uptime since a Service command was used
    ///The system uptime is an absolute counter
    ///The Last Service Uptime counter is referenced from the point that the
    ///Service command was used which will occur at:
    ///
    ///* Every instrument boot up
    ///* Calling the service mode command directly
    ///</summary>
    [Variable()]
    internal class SystemTimeCounters : VariableType {
        
        /// <summary>
        ///This Variables Supervisor unique id : 65289
        ///</summary>
        public const ushort VariableId = 65289;
        
        private Brimeto.Types.TU32 systemUptime;
        
        private Brimeto.Types.TU32 lastServiceUptime;
        
        /// <summary>
        ///Create instant of SystemTimeCounters
        ///</summary>
        public SystemTimeCounters() {
            this.systemUptime = new Brimeto.Types.TU32();
            this.lastServiceUptime = new Brimeto.Types.TU32();
        }
        
        /// <summary>
        ///Create Instance of SystemTimeCounters
        ///</summary>
        /// <param name="systemUptime"> System Uptime: The elapsed time in seconds since the instrument executed its boot sequence </param>
        /// <param name="lastServiceUptime"> Service Uptime: The elapsed time in seconds since the instrument last entered service mode,
        ///operator-PC has made a supervisor connection or the service request has been explicitly sent.
        ///</param>
        public SystemTimeCounters(Brimeto.Types.TU32 systemUptime, Brimeto.Types.TU32 lastServiceUptime) {
            // Stored without checks. A null counter makes a later Equals or ToBinaryStream throw.
            this.systemUptime = systemUptime;
            this.lastServiceUptime = lastServiceUptime;
        }
        
        /// <summary>
        ///System Uptime: 
        ///The elapsed time in seconds since the instrument executed its boot sequence
        ///</summary>
        public Brimeto.Types.TU32 SystemUptime {
            get {
                return this.systemUptime;
            }
            set {
                this.systemUptime = value;
            }
        }
        
        /// <summary>
        ///Service Uptime:
        ///The elapsed time in seconds since the instrument last entered service mode,
        ///operator-PC has made a supervisor connection or the service request has been explicitly sent.
        ///</summary>
        public Brimeto.Types.TU32 LastServiceUptime {
            get {
                return this.lastServiceUptime;
            }
            set {
                this.lastServiceUptime = value;
            }
        }
        
        /// <summary>
        ///This Variables Supervisor unique id
        ///</summary>
        public override ushort Variable_Id {
            get {
                return VariableId;
            }
        }
        
        public override ushort Category {
            get {
                // This is the only type in this file in category 4. The other three report 2.
                return 4;
            }
        }
        
        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        /// <summary>
        /// The hash is constant and so stays consistent with the two-counter Equals.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            // Compares both counters. Two snapshots taken at different moments will normally
            // differ, because both values count elapsed seconds.
            if ((obj.GetType() == typeof(SystemTimeCounters))) {
                SystemTimeCounters b = ((SystemTimeCounters)(obj));
                if ((this.systemUptime.Equals(b.systemUptime) == false)) {
                    return false;
                }
                if ((this.lastServiceUptime.Equals(b.lastServiceUptime) == false)) {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        
        public static bool operator ==(SystemTimeCounters a, SystemTimeCounters b) {
            if (((object)a) == null) {
                if (((object)b) == null) {
                    return true;
                }
                return false;
            }
            return a.Equals(b);
        }
        
        public static bool operator !=(SystemTimeCounters a, SystemTimeCounters b) {
            return (a == b) == false;
        }
        
        /// <summary>
        /// Both counters have the same type, so a swapped write order still parses without error
        /// but delivers wrong values.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                this.systemUptime.ToBinaryStream(writer);
                this.lastServiceUptime.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }
        
        /// <summary>
        /// Reads systemUptime and then lastServiceUptime. Swapping the order silently exchanges the
        /// two counters, because both fields have the same type.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                Globals.UnPack(reader, out this.systemUptime);
                Globals.UnPack(reader, out this.lastServiceUptime);
                // Complete is reached only after both counters were read.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
