#pragma warning disable 1591

namespace ADODB
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The _Connection interface defines an open connection to a data source. 
    /// </summary>
    [ComImport]
    [GuidAttribute("00000550-0000-0010-8000-00AA006D2EA4")]
    [DefaultMemberAttribute("ConnectionString")]
    [TypeIdentifier]
    public interface _Connection : Connection15 {
        
        /// <summary>
        /// Returns/sets/indicates a provider-specific connection string.
        /// </summary>
        [DispIdAttribute(0)]
        new string ConnectionString {
            // The getter and setter repeat DispId 0 so late-bound callers reach ConnectionString
            // as the default member of the connection.
            [DispIdAttribute(0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // Strings cross to the provider as BSTR in both directions, so the managed string is
            // copied on every set.
            [DispIdAttribute(0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Closes an open connection and any dependent objects. 
        /// </summary>
        [DispIdAttribute(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Close();
        
        /// <summary>
        /// Opens a connection to a data source. 
        /// </summary>
        /// <param name="ConnectionString">
        /// Optional. A String value that contains connection information. See
        /// ConnectionString Property for details. 
        /// </param>
        /// <param name="UserID">
        /// Optional. A String value that contains a user name to use when
        /// establishing the connection.
        /// </param>
        /// <param name="Password">Optional. A String value that contains a
        /// password to use when establishing the connection.
        /// </param>
        /// <param name="Options">
        /// Optional. A Long value that indicates whether the ConnectionString parameter contains asynchronous connection information.
        /// </param>
        [DispIdAttribute(10)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Open(
                    [InAttribute()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string ConnectionString = @"", 
                    [InAttribute()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string UserID = @"", 
                    [InAttribute()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string Password = @"", 
                    [InAttribute()]
                    int Options = -1);
        
        /// <summary>
        /// Returns the current state of the connection.
        /// </summary>
        [DispIdAttribute(18)]
        int State {
            // The state is read-only here; the connection changes it only through Open and Close.
            [DispIdAttribute(18)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// The Connection15 interface defines an open connection to a data source.
    /// </summary>
    [ComImport]
    [GuidAttribute("00000515-0000-0010-8000-00AA006D2EA4")]
    [DefaultMemberAttribute("ConnectionString")]
    [TypeIdentifier]
    public interface Connection15 : _ADO {
        
        /// <summary>
        /// Returns/sets/indicates a provider-specific connection string.
        /// </summary>
        [DispIdAttribute(0)]
        string ConnectionString {
            // This declaration and the one in _Connection share DispId 0, so either interface
            // reaches the same property on one COM object.
            [DispIdAttribute(0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The setter marshals its value as BSTR, the same way as the derived interface.
            [DispIdAttribute(0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
    
    /// <summary>
    /// The Recordset15 object is used to hold a collection of records from a base
    /// table, or the results of executing a command.
    /// </summary>
    [ComImport]
    [GuidAttribute("0000050E-0000-0010-8000-00AA006D2EA4")]
    [DefaultMemberAttribute("Fields")]
    [TypeIdentifier]
    public interface Recordset15 : _ADO {
        
        /// <summary>
        /// DispId 0 makes Fields the default member, matching the DefaultMember attribute on the
        /// interface.
        /// </summary>
        [DispIdAttribute(0)]
        Fields Fields {
            // The getter returns a COM interface pointer, not a copied collection.
            [DispIdAttribute(0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// The Recordset20 interface extends Recordset15.
    /// </summary>
    [ComImport]
    [GuidAttribute("0000054F-0000-0010-8000-00AA006D2EA4")]
    [DefaultMemberAttribute("Fields")]
    [TypeIdentifier]
    public interface Recordset20 : Recordset15 {
        
        /// <summary>
        /// Each later recordset interface declares Fields again with "new" so its vtable slot
        /// matches the COM layout; removing it shifts every member after it.
        /// </summary>
        [DispIdAttribute(0)]
        new Fields Fields {
            // The getter keeps DispId 0 and interface marshalling, as in Recordset15.
            [DispIdAttribute(0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// The Recordset21 interface extends Recordset20.
    /// </summary>
    [ComImport]
    [GuidAttribute("00000555-0000-0010-8000-00AA006D2EA4")]
    [DefaultMemberAttribute("Fields")]
    [TypeIdentifier]
    public interface Recordset21 : Recordset20 {
        
        /// <summary>
        /// Fields is declared again at this level for the same vtable-layout reason as in
        /// Recordset20.
        /// </summary>
        [DispIdAttribute(0)]
        new Fields Fields {
            // The marshalling matches the base declarations so all levels return the same object.
            [DispIdAttribute(0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// The _Recordset interface is used to hold a collection of records from a base
    /// table, or the results of executing a command.
    /// </summary>
    [ComImport]
    [GuidAttribute("00000556-0000-0010-8000-00AA006D2EA4")]
    [DefaultMemberAttribute("Fields")]
    [TypeIdentifier]
    public interface _Recordset : Recordset21 {
        
        /// <summary>
        /// _Recordset repeats Fields once more so its members follow the complete inherited vtable.
        /// </summary>
        [DispIdAttribute(0)]
        new Fields Fields {
            [DispIdAttribute(0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns a value indicating the number of records in the recordset.
        /// </summary>
        [DispIdAttribute(1010)]
        int RecordCount {
            // A caller must not treat this count as a row total without checking the cursor type
            // in use.
            [DispIdAttribute(1010)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Closes an open object and any dependent objects.
        /// </summary>
        [DispIdAttribute(1014)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Close();
        
        /// <summary>
        /// Opens a cursor.
        /// </summary>
        /// <param name="Source">Optional. A Variant that evaluates to a valid Command
        /// object, SQL statement, table name, stored procedure call, URL, or file name.
        /// </param>
        /// <param name="ActiveConnection">
        /// Optional. Either a Variant that evaluates to a valid Connection object
        /// variable name, or a String containing connection information.
        /// </param>
        /// <param name="CursorType">
        /// Optional. A CursorTypeEnum value that determines what type of cursor the provider should
        /// use when opening the Recordset.
        /// </param>
        /// <param name="LockType">
        /// Optional. A LockTypeEnum value that determines what type of locking
        /// (concurrency) the provider should use when opening the Recordset.
        /// </param>
        /// <param name="Options">
        /// Optional. A Long value that indicates how the provider should evaluate the Source
        /// argument.
        /// </param>
        [DispIdAttribute(1022)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Open(
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAs(UnmanagedType.Struct)]
                    object Source, 
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAs(UnmanagedType.Struct)]
                    object ActiveConnection, 
                    [InAttribute()]
                    CursorTypeEnum CursorType = CursorTypeEnum.adOpenUnspecified, 
                    [InAttribute()]
                    LockTypeEnum LockType = LockTypeEnum.adLockUnspecified, 
                    [InAttribute()]
                    int Options = -1);
        
        /// <summary>
        /// Returns/sets the location of the cursor engine.
        /// </summary>
        [DispIdAttribute(1051)]
        CursorLocationEnum CursorLocation {
            // The cursor location has to be set before Open for it to affect the recordset that
            // Open creates.
            [DispIdAttribute(1051)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            // The setter takes the enum as a plain integer value across the COM boundary.
            [DispIdAttribute(1051)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
    }
    
    /// <summary>
    /// The numeric values of this enum are read by the provider, so they must not be renumbered.
    /// </summary>
    [GuidAttribute("0000052F-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier("2a75196c-d9eb-4129-b803-931327f72d5c", "ADODB.CursorLocationEnum")]
    public enum CursorLocationEnum {
        
        /// <summary>
        /// Does not use cursor services.
        /// </summary>
        adUseNone = 1,
        
        /// <summary>
        /// Uses a server-side cursor supplied by the data provider or driver.
        /// </summary>
        adUseServer = 2,
        
        /// <summary>
        /// Uses a client-side cursor supplied by a local cursor library.
        /// </summary>
        adUseClient = 3,
        
        /// <summary>
        /// This shares the value 3 with adUseClient, so either name selects the same client-side
        /// cursor.
        /// </summary>
        adUseClientBatch = 3,
    }
    
    /// <summary>
    /// The values are passed to Recordset Open unchanged; -1 leaves the choice to the provider.
    /// </summary>
    [GuidAttribute("0000051B-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier("2a75196c-d9eb-4129-b803-931327f72d5c", "ADODB.CursorTypeEnum")]
    public enum CursorTypeEnum {
        
        /// <summary>
        /// Does not specify the type of cursor.
        /// </summary>
        adOpenUnspecified = -1,
        
        /// <summary>
        /// Uses a forward-only cursor. Identical to a static cursor, except that
        /// you can only scroll forward through records.
        /// </summary>
        adOpenForwardOnly = 0,
        
        /// <summary>
        /// Uses a keyset cursor. Like a dynamic cursor, except that you can't see
        /// records that other users add, although records that other users delete
        /// are inaccessible from your Recordset. Data changes by other users are
        /// still visible.
        /// </summary>
        adOpenKeyset = 1,
        
        /// <summary>
        /// Uses a dynamic cursor. Additions, changes, and deletions by other users
        /// are visible, and all types of movement through the Recordset are allowed,
        /// except for bookmarks, if the provider doesn't support them.
        /// </summary>
        adOpenDynamic = 2,
        
        /// <summary>
        /// Uses a static cursor. A static copy of a set of records that you can use
        /// to find data or generate reports. Additions, changes, or deletions by
        /// other users are not visible.
        /// </summary>
        adOpenStatic = 3,
    }
    
    /// <summary>
    /// The value 0 is not defined here, and -1 leaves the lock choice to the provider.
    /// </summary>
    [GuidAttribute("0000051D-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier("2a75196c-d9eb-4129-b803-931327f72d5c", "ADODB.LockTypeEnum")]
    public enum LockTypeEnum {
        
        /// <summary>
        /// Specifies unspecified type of lock.
        /// </summary>
        adLockUnspecified = -1,
        
        /// <summary>
        /// Read-only records.
        /// </summary>
        adLockReadOnly = 1,
        
        /// <summary>
        /// Indicates pessimistic locking, record by record.
        /// </summary>
        adLockPessimistic = 2,
        
        /// <summary>
        /// Indicates optimistic locking, record by record. The provider locks
        /// records only when calling the Update method. 
        /// </summary>
        adLockOptimistic = 3,
        
        /// <summary>
        /// Indicates optimistic batch updates. Required for batch update mode. 
        /// </summary>
        adLockBatchOptimistic = 4,
    }

    /// <summary>
    /// The Error interface describes an error returned by a provider.
    /// </summary>
    [ComImport]
    [GuidAttribute("00000500-0000-0010-8000-00AA006D2EA4")]
    [DefaultMemberAttribute("Description")]
    [TypeIdentifier]
    public interface Error {
        
        /// <summary>
        /// DispId 0 makes Description the default member, as the DefaultMember attribute declares.
        /// </summary>
        [DispIdAttribute(0)]
        string Description {
            // The text comes back as a BSTR and is converted to a managed string.
            [DispIdAttribute(0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
}

#pragma warning restore 1591
