// Stand-in for the mail COM server, to run the wrapper classes without it: state kept in memory.
namespace VelriTix
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Runtime.InteropServices;

  public static class StandIn
  {
    public static T HandOut<T>(object standIn)
    {
      return (T)Marshal.GetTypedObjectForIUnknown(Marshal.GetIUnknownForObject(standIn), typeof(T));
    }
  }

  public class StandInRule : RDORule
  {
    public string Name;
  }

  public class StandInFolder : RDOFolder
  {
    public string NameOrEntryID;

    public static RDOFolder Of(object folderOrEntryID)
    {
      return folderOrEntryID as RDOFolder ?? new StandInFolder { NameOrEntryID = (string)folderOrEntryID };
    }
  }

  public class StandInPropList : PropList
  {
    public List<int> Tags;
    public object UseUnicode;
  }

  public class StandInNamedProperty : NamedProperty
  {
    public string GUID;
    public object ID;
    public int Tag;
  }

  public class StandInRules : RDORules
  {
    public List<StandInRule> Rules = new List<StandInRule>(), Saved = new List<StandInRule>();
    int cursor = -1;

    public IEnumerator GetEnumerator() { return Rules.GetEnumerator(); }
    public void Remove(object Index) { Rules.Remove((StandInRule)Item(Index)); }
    public void Save() { Saved = new List<StandInRule>(Rules); }
    public RDORule GetFirst() { return At(cursor = 0); }
    public RDORule GetLast() { return At(cursor = Rules.Count - 1); }
    public RDORule GetNext() { return At(cursor = Math.Min(cursor + 1, Rules.Count)); }
    public RDORule GetPrevious() { return At(cursor = Math.Max(cursor - 1, -1)); }

    public RDORule Create(string Name)
    {
      Rules.Add(new StandInRule { Name = Name });
      return Rules[Rules.Count - 1];
    }

    public RDORule Item(object Index)
    {
      return (Index is string ? Rules.Find(r => r.Name == (string)Index) : At((int)Index - 1)) ?? throw new ArgumentException();
    }

    StandInRule At(int i) { return i >= 0 && i < Rules.Count ? Rules[i] : null; }
  }

  public class StandInSearch : RDOSearch
  {
    public bool Saved, Deleted;
    RDOSearchFolder folder;

    public void Save() { Saved = true; }
    public void Delete() { Deleted = true; }

    public RDOSearchFolder GetFolder(bool CanCreate)
    {
      return folder = folder ?? (CanCreate ? new StandInSearchFolder() : null);
    }
  }

  public class StandInSearchContainersList : RDOSearchContainersList
  {
    public List<RDOFolder> Folders = new List<RDOFolder>();

    public void Add(object FolderOrEntryID) { Folders.Add(StandInFolder.Of(FolderOrEntryID)); }
    public RDOFolder Item(int Index) { return Folders[Index - 1]; }
    public IEnumerator GetEnumerator() { return Folders.GetEnumerator(); }
    public void Remove(int Index) { Folders.RemoveAt(Index - 1); }
  }

  public class StandInSearchFolder : RDOSearchFolder
  {
    public List<StandInNamedProperty> Names = new List<StandInNamedProperty>();
    public RDOFolder CopiedTo, MovedTo;
    public bool Saved, Deleted, Searching;

    public int GetIDsFromNames(string GUID, object ID)
    {
      var name = Names.Find(n => n.GUID == GUID && Equals(n.ID, ID));
      // The store assigns the real tags, while this stub numbers names in the order they are first
      // asked for: the first gets 0x8000 << 16, the next 0x8001 << 16.
      if (name == null) Names.Add(name = new StandInNamedProperty { GUID = GUID, ID = ID, Tag = (0x8000 + Names.Count) << 16 });
      return name.Tag;
    }

    public NamedProperty GetNamesFromIDs(object MAPIProp, int PropTag)
    {
      return Names.Find(n => n.Tag == PropTag) ?? throw new ArgumentException();
    }

    public PropList GetPropList(int Flags, object UseUnicode)
    {
      return new StandInPropList { Tags = Names.ConvertAll(n => n.Tag), UseUnicode = UseUnicode };
    }

    public void CopyTo(object DestObj) { CopiedTo = StandInFolder.Of(DestObj); }
    public RDOFolder MoveTo(RDOFolder DestinationFolder) { return MovedTo = DestinationFolder; }
    public void Save() { Saved = true; }
    public void Delete() { Deleted = true; }
    /// <summary>
    /// Only sets a flag, so no search runs and no items are found, unlike the real Start.
    /// </summary>
    public void Start() { Searching = true; }
    public void Stop() { Searching = false; }
  }

  public class StandInSelectFoldersDialog : RDOSelectFoldersDialog
  {
    public bool Answer;

    /// <summary>
    /// Returns the preset Answer without showing a dialog, whereas the real method shows one and
    /// reports the user's choice.
    /// </summary>
    public bool Display() { return Answer; }
  }

  public class StandInSelectNamesDialog : RDOSelectNamesDialog
  {
    public bool Answer;
    public rdoDefaultSelectNamesDisplayMode Mode;
    public object Modal;

    public void SetDefaultDisplayMode(rdoDefaultSelectNamesDisplayMode defaultMode) { Mode = defaultMode; }

    public bool Display(object Modal) { this.Modal = Modal; return Answer; }
  }
}
