/*
 * Declares the COM interop view of six dispatch-based server objects: a rule collection, a search,
 * a search container list, a search folder and two picker dialogs. Each I-prefixed interface lists
 * methods that are called by DispId through IDispatch, and says how each argument and result is
 * marshalled. A second interface with the same GUID derives from it and, through CoClass, lets C#
 * use new on that interface. Empty dispatch interfaces serve as opaque argument and result types.
 */
namespace VelriTix
{
  using System.Collections;
  using System.Runtime.InteropServices;

  [Guid("8D5D829A-9EFC-4630-A940-E3F29D4AE31D")]
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IRDORules
  {
    /// <summary>
    /// DISPID_NEWENUM; the custom marshaler wraps the IEnumVARIANT the server returns into an
    /// IEnumerator, so the collection can be walked with foreach.
    /// </summary>
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();

    /// <summary>
    /// UnmanagedType.Struct sends Index as a VARIANT, so either a number or a name string can be
    /// passed; Item below takes it the same way.
    /// </summary>
    [DispId(1610743810)]
    void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);

    [DispId(1610743811)]
    void Save();

    [DispId(1610743812)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RDORule Create([In, MarshalAs(UnmanagedType.BStr)] string Name);

    /// <summary>
    /// GetFirst, GetLast, GetNext and GetPrevious take no position, so whatever position they step
    /// from is kept on the server object between calls.
    /// </summary>
    [DispId(1610743816)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RDORule GetFirst();

    [DispId(1610743817)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RDORule GetLast();

    [DispId(1610743818)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RDORule GetNext();

    [DispId(1610743819)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RDORule GetPrevious();

    [DispId(1610743820)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RDORule Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
  }

  /// <summary>
  /// Same GUID as IRDORules; with ComImport and CoClass, new RDORules() in C# creates an
  /// RDORulesClass and hands it back as this interface.
  /// </summary>
  [Guid("8D5D829A-9EFC-4630-A940-E3F29D4AE31D")]
  [ComImport]
  [CoClass(typeof(RDORulesClass))]
  public interface RDORules : IRDORules
  {
  }

  [Guid("8E58F089-991A-4A89-87CF-54FB719BFEA7")]
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IRDOSearch
  {
    [DispId(1610743825)]
    void Save();

    [DispId(1610743826)]
    void Delete();

    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(1610743827)]
    RDOSearchFolder GetFolder([In] bool CanCreate);
  }

  [Guid("8E58F089-991A-4A89-87CF-54FB719BFEA7")]
  [ComImport]
  [CoClass(typeof(RDOSearchClass))]
  public interface RDOSearch : IRDOSearch
  {
  }

  [Guid("B924DF9F-4FE9-4928-B4B8-A39E0512C25E")]
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IRDOSearchContainersList
  {
    /// <summary>
    /// Also a VARIANT, so a folder object or an entry ID string fits; Item and Remove below take a
    /// plain int instead.
    /// </summary>
    [DispId(1610743812)]
    void Add([In, MarshalAs(UnmanagedType.Struct)] object FolderOrEntryID);

    [DispId(5)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RDOFolder Item([In] int Index);

    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();

    [DispId(1610743813)]
    void Remove([In] int Index);
  }

  [Guid("B924DF9F-4FE9-4928-B4B8-A39E0512C25E")]
  [ComImport]
  [CoClass(typeof(RDOSearchContainersListClass))]
  public interface RDOSearchContainersList : IRDOSearchContainersList
  {
  }

  [Guid("AB5F8678-EFAA-406C-95DF-270CFE60C0BF")]
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IRDOSearchFolder
  {
    /// <summary>
    /// ID is a VARIANT, so a number or a string can be given; the result comes back as a plain int.
    /// </summary>
    [DispId(2)]
    int GetIDsFromNames([In, MarshalAs(UnmanagedType.BStr)] string GUID, [In, MarshalAs(UnmanagedType.Struct)] object ID);

    /// <summary>
    /// When UseUnicode is left out, interop passes Missing.Value, which reaches the server as the
    /// VARIANT for a parameter not found.
    /// </summary>
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.Interface)]
    PropList GetPropList([In] int Flags, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UseUnicode);

    [DispId(1)]
    [return: MarshalAs(UnmanagedType.Interface)]
    NamedProperty GetNamesFromIDs([In, MarshalAs(UnmanagedType.IUnknown)] object MAPIProp, [In] int PropTag);

    [DispId(5)]
    void CopyTo([In, MarshalAs(UnmanagedType.Struct)] object DestObj);

    [DispId(6)]
    void Save();

    [DispId(20)]
    void Delete();

    [DispId(21)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RDOFolder MoveTo([In, MarshalAs(UnmanagedType.Interface)] RDOFolder DestinationFolder);

    [DispId(33)]
    void Start();

    [DispId(34)]
    void Stop();
  }

  [Guid("AB5F8678-EFAA-406C-95DF-270CFE60C0BF")]
  [ComImport]
  [CoClass(typeof(RDOSearchFolderClass))]
  public interface RDOSearchFolder : IRDOSearchFolder
  {
  }

  [Guid("33DFE3C6-4547-4840-A55B-B41562ED138A")]
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IRDOSelectFoldersDialog
  {
    [DispId(1610743808)]
    bool Display();
  }

  [Guid("33DFE3C6-4547-4840-A55B-B41562ED138A")]
  [ComImport]
  [CoClass(typeof(RDOSelectFoldersDialogClass))]
  public interface RDOSelectFoldersDialog : IRDOSelectFoldersDialog
  {
  }

  [Guid("A6B51AF2-76B5-4BDA-810F-02C4DD4EC125")]
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IRDOSelectNamesDialog
  {
    [DispId(1610743828)]
    void SetDefaultDisplayMode([In] rdoDefaultSelectNamesDisplayMode defaultMode);

    /// <summary>
    /// Modal is optional in the same way as UseUnicode above.
    /// </summary>
    [DispId(1610743829)]
    bool Display([In, Optional, MarshalAs(UnmanagedType.Struct)] object Modal);
  }

  [Guid("A6B51AF2-76B5-4BDA-810F-02C4DD4EC125")]
  [ComImport]
  [CoClass(typeof(RDOSelectNamesDialogClass))]
  public interface RDOSelectNamesDialog : IRDOSelectNamesDialog
  {
  }

  /// <summary>
  /// Declares no members, so C# code can only hold, pass on or compare these objects through this
  /// type; the next three do the same.
  /// </summary>
  [Guid("2E25E6B1-AD83-4397-A6A2-1AA3CE7D3BFE")]
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface RDORule
  {
  }

  [Guid("022BCC09-E128-4CC8-8066-E38364B05C6E")]
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface RDOFolder
  {
  }

  [Guid("BE32AD7C-30B6-4264-A94F-92CB3C95420D")]
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface PropList
  {
  }

  [Guid("592309A7-F6F9-4715-B0E0-713A17D6FCC8")]
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface NamedProperty
  {
  }

  /// <summary>
  /// Unlike the interfaces above, these carry no ComImport or Guid, so they are plain .NET
  /// interfaces with nothing to marshal.
  /// </summary>
  public interface IRDOFolderEvents_Event
  {
  }

  public interface IRDOSelectFoldersDialogEvents_Event
  {
  }

  public interface IRDOSelectNamesDialogEvents_Event
  {
  }

  /// <summary>
  /// Each member crosses as its int value, 1 to 8, when passed to SetDefaultDisplayMode.
  /// </summary>
  public enum rdoDefaultSelectNamesDisplayMode
  {
    olDefaultMail = 1,
    olDefaultMeeting = 2,
    olDefaultSharingRequest = 3,
    olDefaultTask = 4,
    olDefaultMembers = 5,
    olDefaultDelegates = 6,
    olDefaultSingleName = 7,
    olDefaultPickRooms = 8,
  }
}
