/*
 * Tests that item, scene, AI and award tables load from tab-separated text and from BinaryTable
 * files through their providers and the DBC text reader, and that the values come back as the game
 * reads them. The first two tests load the item table from the test data folder through HomePath.
 * The second also writes loaded rows to a binary file and reads them back through a fresh
 * provider. The last three tests write a small table to a temporary file with LoadTable and hand
 * its path to the provider.
 */
using System;
using System.IO;
using System.Text;
using MitaTec;
using Xunit;

namespace MitaTec.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, so the shared home path and temp
    /// files are not raced by the other engine tests.
    /// </summary>
    [Collection("Engine")]
    public class DataTests
    {
        [Fact]
        public void ItemTableLoadsFromDataThroughItsProvider()
        {
            // LoadForClient takes no path, so the home path must point at the test data before the
            // call.
            HomePath.CurHomePath = TestData.Folder();
            ItemConfigProvider provider = new ItemConfigProvider();
            provider.LoadForClient();

            ItemConfig sword = provider.GetItemConfig(10001);
            Assert.NotNull(sword);
            Assert.Equal("Item_10001_Name", sword.m_ItemName);
            Assert.True(sword.m_CanWear);
            Assert.Equal(1, sword.m_Profession);
            Assert.Equal(new[] { 10002 }, sword.m_CompoundItemId);
            Assert.Equal(150f, sword.m_AttrData.GetAddHpMax(0, 0, 1));
            Assert.Equal(0.05f, sword.m_AttrData.GetAddCri(0, 0), 3);
            Assert.Equal(new[] { 0, 1, 2 }, provider.GetItemConfig(20001).m_GemType);
            // An id missing from the table yields null rather than an exception.
            Assert.Null(provider.GetItemConfig(99999));
        }

        [Fact]
        public void RowsWrittenWithAddToBinaryReadBackThroughCollectDataFromBinary()
        {
            HomePath.CurHomePath = TestData.Folder();
            ItemConfigProvider text = new ItemConfigProvider();
            text.LoadForClient();

            // The table is filled from rows already parsed from text, so the round trip checks
            // both writers and readers.
            BinaryTable table = new BinaryTable();
            text.GetItemConfig(10001).AddToBinary(table);
            text.GetItemConfig(20001).AddToBinary(table);
            string file = Path.Combine(Path.GetTempPath(), "w7-ItemConfig-" + Guid.NewGuid().ToString("N") + ".dba");
            try
            {
                table.Save(file);
                Assert.True(BinaryTable.IsValid(file));

                ItemConfigProvider binary = new ItemConfigProvider();
                binary.Load(file);
                // Only the two added rows are in the file, not the whole item table.
                Assert.Equal(2, binary.GetItemConfigCount());
                ItemConfig sword = binary.GetItemConfig(10001);
                Assert.Equal("Item_10001_Name", sword.m_ItemName);
                Assert.Equal("Icon_10001", sword.m_ItemTrueName);
                Assert.True(sword.m_CanWear);
                Assert.Equal(new[] { 10002 }, sword.m_CompoundItemId);
                Assert.Equal(25f, sword.m_AttrData.GetAddAd(0, 0, 1));
                Assert.Equal(new[] { 0, 1, 2 }, binary.GetItemConfig(20001).m_GemType);
                // A list with no entries reads back as null, not as an empty array.
                Assert.Null(binary.GetItemConfig(20001).m_UseNeedItem);

                // Floats: one equal to its default (1), one not.
                SceneConfigProvider scenes = new SceneConfigProvider();
                scenes.Load("Config/Scene.xml");
                BinaryTable sceneTable = new BinaryTable();
                scenes.GetSceneConfigById(1).AddToBinary(sceneTable);
                // The scene row overwrites the same temp file, so one delete in the finally block
                // covers both tables.
                sceneTable.Save(file);
                SceneConfigProvider binaryScenes = new SceneConfigProvider();
                binaryScenes.Load(file);
                SceneConfig city = binaryScenes.GetSceneConfigById(1);
                Assert.Equal(1f, city.m_TiledDataScale);
                Assert.Equal(0.5f, city.m_RecoverHpCoefficient);
                Assert.Equal("Map/1_block", city.m_BlockInfoFile);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TextTableReadsByNameWithBomShortRowsEmptyCellsAndLists()
        {
            // Columns out of the row class's order, a BOM before the header, CRLF line ends, an
            // empty cell, list cells with each separator, a blank line and a row cut short.
            string text = "\uFEFFMaxControlTime\tId\tActionList\tTargetSelectType\tGetUpEvent\r\n"
                + "2500\t7\t1,2;3|4\t\t5\r\n"
                + "\r\n"
                + "9\t8\r\n";
            DBC dbc = new DBC();
            dbc.LoadFromStream(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(text)), Encoding.UTF8, false));
            // The blank line is skipped, so the short row is the second row, not the third.
            Assert.Equal(2, dbc.RowNum);

            AiConfig first = new AiConfig();
            first.CollectDataFromDBC(dbc.GetRowByIndex(0));
            Assert.Equal(7, first.Id);
            Assert.Equal(2500L, first.MaxControlTime);
            // Commas, semicolons and bars all split list cells: "1,2;3|4" gives four ids.
            Assert.Equal(new[] { 1, 2, 3, 4 }, first.ActionList);
            Assert.Equal(new[] { 5 }, first.GetUpEvent);
            // A column absent from the header leaves a list field null.
            Assert.Null(first.MaxControlEvent);

            AiConfig cut = new AiConfig();
            cut.CollectDataFromDBC(dbc.GetRowByIndex(1));
            Assert.Equal(8, cut.Id);
            // Cells past the end of a short row act as empty: lists stay null and numbers stay 0.
            Assert.Null(cut.ActionList);
            Assert.Equal(0, cut.TargetSelectType);

            // The default is returned for an empty cell (3), for a cell cut off by a short row
            // (4), and for an unknown column (6).
            Assert.Equal(3, DBCUtil.ExtractNumeric<int>(dbc.GetRowByIndex(0), "TargetSelectType", 3));
            Assert.Equal(4, DBCUtil.ExtractNumeric<int>(dbc.GetRowByIndex(1), "GetUpEvent", 4));
            Assert.Equal(6, DBCUtil.ExtractNumeric<int>(dbc.GetRowByIndex(0), "NoSuchColumn", 6));
        }

        [Fact]
        public void AttemptAwardRowReadsTheWarriorItemOfEverySlot()
        {
            AttemptAwardConfigProvider provider = new AttemptAwardConfigProvider();
            // DropOutItemNum 4 gives four slots. Hero 1 reads the Warrior columns, so the absent
            // slots 2 and 3 become 0 and the result is 101, 0, 0, 104. Hero 2 reads only
            // RogueItemId_4.
            LoadTable("id\tDropOutItemNum\tWarriorItemId_1\tWarriorItemId_4\tRogueItemId_4\n1\t4\t101\t104\t204\n", file => provider.Load(file));
            BaseAwardConfig award = provider.GetAttemptAwardConfig(1).m_AwardConfig;
            Assert.Equal(new[] { 101, 0, 0, 104 }, award.GetItemIdListByHeroId(1));
            Assert.Equal(new[] { 0, 0, 0, 204 }, award.GetItemIdListByHeroId(2));
        }

        [Fact]
        public void ExpeditionMonsterMaxScoreLooksAtEveryRowWhateverItsId()
        {
            ExpeditionMonsterConfigProvider provider = new ExpeditionMonsterConfigProvider();
            // Ids 1, 5 and 7 are not contiguous. Type 2 has scores 300 and 900, so Boss gives 900,
            // and the single type 1 row gives Elite 400.
            LoadTable("Id\tType\tFightingScore\n1\t2\t300\n5\t2\t900\n7\t1\t400\n", file => provider.Load(file));
            Assert.Equal(900, provider.GetMaxScoreByType(MonsterType.Boss));
            Assert.Equal(400, provider.GetMaxScoreByType(MonsterType.Elite));
        }

        [Fact]
        public void UpgradeStarLookupFindsRowsAfterAGapInTheIds()
        {
            EquipmentUpgradeStarConfigProvider provider = new EquipmentUpgradeStarConfigProvider();
            // Id 2 is missing, so the lookup on (2, 0, 7) must still reach the row with id 3.
            LoadTable("id\tcolqh\tcolwearparts\tcollinkid\n1\t1\t0\t7\n3\t2\t0\t7\n", file => provider.Load(file));
            Assert.Equal(1, provider.GetDataByMultiCondtions(1, 0, 7).m_Id);
            Assert.Equal(3, provider.GetDataByMultiCondtions(2, 0, 7).m_Id);
        }

        // Writes the text as a table file, hands its path to load, and deletes it again.
        private static void LoadTable(string text, Action<string> load)
        {
            // A fresh name per call keeps one test's file from meeting a file left by another.
            string file = Path.Combine(Path.GetTempPath(), "mitatec-table-" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                File.WriteAllText(file, text);
                load(file);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
