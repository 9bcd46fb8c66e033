/*
 * Declares managed wrappers for COM classes that handle rules, saved searches, search folders and
 * folder or name picker dialogs. Each class is marked ComImport with a fixed GUID, so creating or
 * receiving one binds to a COM object, and every extern InternalCall method forwards to that
 * object rather than running managed code. The collection classes expose a DISPID_NEWENUM
 * enumerator, so they can be used in foreach. Classes with ComSourceInterfaces also publish COM
 * events that managed handlers can subscribe to.
 */
namespace VelriTix
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Collections;

  /// <summary>
  /// ClassInterfaceType.None means no class interface is generated, so members are reached through
  /// the implemented interfaces. Parameters marked UnmanagedType.Struct travel as VARIANTs, so the
  /// boxed type the caller passes decides the variant type the COM side sees.
  /// </summary>
  [Guid("A1E2E0E1-3617-4A6E-B9C7-B4E8FDB8A691")]
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  public class RDORulesClass : IRDORules, RDORules, IEnumerable
  {
    /// <summary>
    /// Dispatch id -4 is the standard new-enum id. The custom marshaler wraps the returned
    /// IEnumVARIANT as an IEnumerator, which is what lets IEnumerable and foreach work over the
    /// collection.
    /// </summary>
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern IEnumerator GetEnumerator();

    /// <summary>
    /// Index is passed as a VARIANT, so an int and a string arrive as different variant types.
    /// Which kinds are accepted is decided on the COM side.
    /// </summary>
    [DispId(1610743810)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);

    [DispId(1610743811)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Save();

    [DispId(1610743812)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern RDORule Create([In, MarshalAs(UnmanagedType.BStr)] string Name);

    /// <summary>
    /// The four traversal methods take no arguments, so any position between calls is held by the
    /// COM object rather than by the caller.
    /// </summary>
    [DispId(1610743816)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern RDORule GetFirst();

    [DispId(1610743817)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern RDORule GetLast();

    [DispId(1610743818)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern RDORule GetNext();

    [DispId(1610743819)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern RDORule GetPrevious();

    [DispId(1610743820)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern RDORule Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
  }

  /// <summary>
  /// Only these three members are declared here, and all other members come through the implemented
  /// interfaces.
  /// </summary>
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("B68EE8CD-4AF0-4FAB-A974-C7758310E11D")]
  public class RDOSearchClass : IRDOSearch, RDOSearch
  {
    [DispId(1610743825)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Save();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743826)]
    public virtual extern void Delete();

    /// <summary>
    /// CanCreate is marshaled with the default bool rules and is handed straight to the COM object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(1610743827)]
    public virtual extern RDOSearchFolder GetFolder([In] bool CanCreate);
  }

  [Guid("3FC58952-26A9-44F5-B74B-6DAD03EDF7C3")]
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  public class RDOSearchContainersListClass : IRDOSearchContainersList, RDOSearchContainersList, IEnumerable
  {
    [DispId(1610743812)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Add([In, MarshalAs(UnmanagedType.Struct)] object FolderOrEntryID);

    /// <summary>
    /// Unlike RDORulesClass.Item, this Index is a plain int and not a VARIANT, so only positional
    /// lookup is possible through this signature. Remove below follows the same rule.
    /// </summary>
    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern RDOFolder Item([In] int Index);

    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern IEnumerator GetEnumerator();

    [DispId(1610743813)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Remove([In] int Index);
  }

  /// <summary>
  /// ComSourceInterfaces names the folder event interface, and the _Event interface lets managed
  /// handlers attach to it through COM connection points.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("F8DF12F3-F50E-4D78-BCF7-9B298CBCE05B")]
  [ComSourceInterfaces("VelriTix.IRDOFolderEvents\0\0")]
  [ComImport]
  public class RDOSearchFolderClass : IRDOSearchFolder, RDOSearchFolder, IRDOFolderEvents_Event
  {
    /// <summary>
    /// GUID is sent as a BSTR and ID as a VARIANT. The int result is whatever the COM method
    /// returns.
    /// </summary>
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetIDsFromNames([In, MarshalAs(UnmanagedType.BStr)] string GUID, [In, MarshalAs(UnmanagedType.Struct)] object ID);

    /// <summary>
    /// UseUnicode is Optional, so callers may leave it out and the interop layer sends a
    /// missing-argument VARIANT in its place.
    /// </summary>
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern PropList GetPropList([In] int Flags, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UseUnicode);

    /// <summary>
    /// MAPIProp is marshaled as a raw IUnknown, so any COM object can be passed here without an
    /// interface cast.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern NamedProperty GetNamesFromIDs([In, MarshalAs(UnmanagedType.IUnknown)] object MAPIProp, [In] int PropTag);

    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void CopyTo([In, MarshalAs(UnmanagedType.Struct)] object DestObj);

    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Save();

    [DispId(20)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Delete();

    [DispId(21)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern RDOFolder MoveTo([In, MarshalAs(UnmanagedType.Interface)] RDOFolder DestinationFolder);

    /// <summary>
    /// Start and Stop carry no arguments or results, so a caller learns of a failure only through
    /// the exception raised from the COM HRESULT.
    /// </summary>
    [DispId(33)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Start();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(34)]
    public virtual extern void Stop();
  }

  /// <summary>
  /// FCanCreate records in the type-library metadata that this coclass is creatable.
  /// </summary>
  [ComImport]
  [Guid("A18D39F5-62E3-4573-8B1B-9C645DE505E6")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [ClassInterface(ClassInterfaceType.None)]
  [ComSourceInterfaces("VelriTix.IRDOSelectFoldersDialogEvents\0\0")]
  public class RDOSelectFoldersDialogClass : IRDOSelectFoldersDialog, RDOSelectFoldersDialog, IRDOSelectFoldersDialogEvents_Event
  {
    /// <summary>
    /// The bool result is marshaled back from the COM return value.
    /// </summary>
    [DispId(1610743808)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool Display();
  }

  [Guid("E6512F37-2F14-4B8D-961E-FEDBABBD1913")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComSourceInterfaces("VelriTix.IRDOSelectNamesDialogEvents\0\0")]
  [ComImport]
  public class RDOSelectNamesDialogClass : IRDOSelectNamesDialog, RDOSelectNamesDialog, IRDOSelectNamesDialogEvents_Event
  {
    /// <summary>
    /// The display mode is passed as the enum's underlying integer value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743828)]
    public virtual extern void SetDefaultDisplayMode([In] rdoDefaultSelectNamesDisplayMode defaultMode);

    [DispId(1610743829)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool Display([In, Optional, MarshalAs(UnmanagedType.Struct)] object Modal);
  }
}
