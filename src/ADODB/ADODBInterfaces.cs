#pragma warning disable 1591

namespace ADODB
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The _ADO interface is the base of the ADO objects; ADODB.cs derives Connection15 and Recordset15 from it.
    /// </summary>
    [ComImport]
    [GuidAttribute("00000534-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier]
    public interface _ADO {
    }

    /// <summary>
    /// The Fields collection of a recordset, returned by Recordset15.Fields.
    /// </summary>
    [ComImport]
    [GuidAttribute("0000154D-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier]
    public interface Fields {
    }
}
