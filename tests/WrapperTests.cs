/*
 * xUnit facts that pass in-memory server objects through StandIn.HandOut and then call them
 * through the RDO*Class types. They check what arrives at the server and what comes back, reading
 * both the results and the server objects' own fields. A fact keeps the server object when it
 * needs state that no call returns.
 */
namespace VelriTix.Tests
{
  using System;
  using System.Reflection;
  using Xunit;

  public class WrapperTests
  {
    [Fact]
    public void RulesAreCreatedLookedUpRemovedAndSaved()
    {
      var server = new StandInRules();
      var rules = StandIn.HandOut<RDORulesClass>(server);
      var first = rules.Create("first");
      var second = rules.Create("second");
      // Item takes a 1-based int: Item(2) looks up Rules[1], the second rule created;
      // Item("first") finds by name.
      Assert.Same(second, rules.Item(2));
      Assert.Same(first, rules.Item("first"));
      Assert.Empty(server.Saved);
      // Remove(1) drops "first", so Save copies a list holding only "second".
      rules.Remove(1);
      rules.Save();
      Assert.Equal(new[] { second }, server.Saved);
      Assert.ThrowsAny<Exception>(() => rules.Item("none"));
    }

    [Fact]
    public void RulesCursorWalksBothWays()
    {
      var rules = StandIn.HandOut<RDORulesClass>(new StandInRules());
      var first = rules.Create("first");
      var second = rules.Create("second");
      // With two rules: GetFirst sets 0, GetNext 1, GetNext clamps to 2 and gives null, GetLast 1,
      // GetPrevious 0, GetPrevious clamps to -1 and gives null.
      Assert.Same(first, rules.GetFirst());
      Assert.Same(second, rules.GetNext());
      Assert.Null(rules.GetNext());
      Assert.Same(second, rules.GetLast());
      Assert.Same(first, rules.GetPrevious());
      Assert.Null(rules.GetPrevious());
    }

    [Fact]
    public void SearchMakesItsFolderOnlyWhenAsked()
    {
      var server = new StandInSearch();
      var search = StandIn.HandOut<RDOSearchClass>(server);
      // With no folder yet, false gives null; true creates one, which later calls return even with
      // false.
      Assert.Null(search.GetFolder(false));
      var folder = Assert.IsType<StandInSearchFolder>(search.GetFolder(true));
      Assert.Same(folder, search.GetFolder(false));
      search.Save();
      search.Delete();
      Assert.True(server.Saved && server.Deleted);
    }

    [Fact]
    public void SearchContainersListAddsFoldersAndEntryIDs()
    {
      var list = StandIn.HandOut<RDOSearchContainersListClass>(new StandInSearchContainersList());
      var inbox = new StandInFolder();
      list.Add(inbox);
      // A string becomes a folder holding that entry ID; after Remove(1) it moves up to index 1.
      list.Add("00AB");
      Assert.Same(inbox, list.Item(1));
      list.Remove(1);
      Assert.Equal("00AB", ((StandInFolder)list.Item(1)).NameOrEntryID);
    }

    [Fact]
    public void SearchFolderMapsNamedProperties()
    {
      var folder = StandIn.HandOut<RDOSearchFolderClass>(new StandInSearchFolder());
      // New names get tags (0x8000 + count) << 16: 5 gets 0x80000000 and "name" gets 0x80010000,
      // and asking for 5 again returns the first tag.
      var byNumber = folder.GetIDsFromNames("{GUID}", 5);
      var byName = folder.GetIDsFromNames("{GUID}", "name");
      Assert.Equal(byNumber, folder.GetIDsFromNames("{GUID}", 5));
      var named = (StandInNamedProperty)folder.GetNamesFromIDs(null, byName);
      Assert.Equal(new object[] { "{GUID}", "name" }, new[] { named.GUID, named.ID });
      // Leaving out UseUnicode makes interop pass Missing.Value, which the server stores as it
      // arrives.
      var props = (StandInPropList)folder.GetPropList(0);
      Assert.Equal(new[] { byNumber, byName }, props.Tags);
      Assert.Same(Missing.Value, props.UseUnicode);
      Assert.Equal(true, ((StandInPropList)folder.GetPropList(0, true)).UseUnicode);
    }

    [Fact]
    public void SearchFolderCopiesMovesAndRuns()
    {
      var server = new StandInSearchFolder();
      var folder = StandIn.HandOut<RDOSearchFolderClass>(server);
      var archive = new StandInFolder();
      // The string "00CD" is turned into a folder holding it as its entry ID.
      folder.CopyTo("00CD");
      Assert.Equal("00CD", ((StandInFolder)server.CopiedTo).NameOrEntryID);
      Assert.Same(archive, folder.MoveTo(archive));
      folder.Start();
      Assert.True(server.Searching);
      folder.Stop();
      folder.Save();
      folder.Delete();
      Assert.Equal(new[] { false, true, true }, new[] { server.Searching, server.Saved, server.Deleted });
    }

    [Fact]
    public void FoldersDialogGivesTheServersAnswer()
    {
      var dialog = StandIn.HandOut<RDOSelectFoldersDialogClass>(new StandInSelectFoldersDialog { Answer = true });
      Assert.True(dialog.Display());
    }

    [Fact]
    public void NamesDialogTakesModeAndModality()
    {
      var server = new StandInSelectNamesDialog { Answer = true };
      var dialog = StandIn.HandOut<RDOSelectNamesDialogClass>(server);
      dialog.SetDefaultDisplayMode(rdoDefaultSelectNamesDisplayMode.olDefaultMeeting);
      Assert.True(dialog.Display());
      // Display() without Modal hands Missing.Value to the server, as GetPropList(0) does above.
      Assert.Same(Missing.Value, server.Modal);
      dialog.Display(true);
      Assert.Equal(new object[] { rdoDefaultSelectNamesDisplayMode.olDefaultMeeting, true }, new[] { server.Mode, server.Modal });
    }
  }
}
