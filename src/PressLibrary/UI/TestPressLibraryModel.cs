/*
 * Runs PressLibraryModel against a new, uniquely named temporary data folder for each test. Its
 * library file therefore starts out missing, and it is deleted together with the folder. Select
 * reloads the names from disk before selecting, and the tests write, list, load, rename, remove
 * and export presses through the model.
 */
using System;
using System.IO;
using NUnit.Framework;
using PressInterface;
using PressLibrary.Data;

namespace PressLibrary.UI
{
    /// <summary>
    /// The press library model over the real data files of a temporary data folder.
    /// </summary>
    [TestFixture]
    public class TestPressLibraryModel
    {
        private string m_folder;
        private PressLibraryModel m_model;

        [SetUp]
        public void SetUp()
        {
            // A new Guid gives every test its own folder, so no test sees files written by
            // another.
            m_folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(m_folder);
            m_model = new PressLibraryModel(new PressDataSourceFactory(m_folder));
        }

        [TearDown]
        public void TearDown()
        {
            // The recursive delete also removes the library file and any export file written into
            // the folder.
            Directory.Delete(m_folder, true);
        }

        private void Select(string name)
        {
            // The names are reloaded first so that presses written since the last load are listed.
            // A name that is not found gives -1, which means no selection.
            m_model.ReloadItemNames();
            m_model.ItemListIndex = m_model.GetItemNames().IndexOf(name);
        }

        [Test]
        public void TestStoredPressIsListedLoadsBackRenamedAndRemoved()
        {
            // With one argument, WritePress writes to the library in the data folder; the overload
            // that takes a file name writes to that file instead.
            m_model.WritePress(PressFactory.Create("Komori", "six colours", EPressType.SUPER_PERFECTING, 12, 30.5, 35.25, 40, false, true, 3));
            m_model.WritePress(PressFactory.Create("Heidelberg", "", EPressType.NORMAL_PERFECTING, 8, 30, 30, 32, true, true, 4));
            Select("Komori");
            // Names are listed in the order the presses were written.
            Assert.AreEqual(new[] { "Komori", "Heidelberg" }, m_model.GetItemNames().ToArray());

            PressSuperPerfected press = (PressSuperPerfected)m_model.GetSelectedPress();
            Assert.AreEqual("six colours", press.GetPressComments());
            Assert.AreEqual(EPressType.ePressTypeSuperPerfecting, press.GetPressType());
            Assert.AreEqual(12, press.GetInkUnits());
            Assert.AreEqual(30.5, press.ZoneWidth);
            Assert.AreEqual(35.25, press.AlleyZoneWidth);
            Assert.AreEqual(40, press.ZoneCount);
            // The top and bottom ascending flags read back as stored: false and true.
            Assert.IsFalse(press.UseTopZoneAscending());
            Assert.IsTrue(press.UseBottomZoneAscending());
            Assert.AreEqual(3, press.TumblerLocation);

            m_model.RenameLibraryItem("Komori", "Komori 2");
            Select("Komori 2");
            Assert.AreEqual(12, m_model.GetSelectedPress().GetInkUnits());
            // After the rename the new name is taken, so it is invalid, and the old name is free
            // again.
            Assert.IsTrue(m_model.IsInvalidItemName("Komori 2"));
            Assert.IsFalse(m_model.IsInvalidItemName("Komori"));

            Assert.IsTrue(m_model.CanRemoveLibraryItem("Komori 2"));
            // The press is removed at the index that Select set. The list is reloaded before it is
            // checked.
            m_model.RemoveSelectedItem();
            m_model.ReloadItemNames();
            Assert.AreEqual(new[] { "Heidelberg" }, m_model.GetItemNames().ToArray());
            // A name that is no longer stored cannot be removed.
            Assert.IsFalse(m_model.CanRemoveLibraryItem("Komori 2"));
        }

        [Test]
        public void TestExportedFileHoldsJustThatPressAndReadsBack()
        {
            string file = Path.Combine(m_folder, "export.pss");
            m_model.WritePress(PressFactory.Create("Old", "", EPressType.CMYK, 4, 30, 30, 20, true, true, 1), file);
            // Writing a second press to the same file replaces its contents, so the file ends up
            // holding only "Ryobi".
            m_model.WritePress(PressFactory.Create("Ryobi", "", EPressType.ONE_SIDE_OPTIMIZED, 6, 31, 33, 24, true, true, 2), file);

            Press[] presses = m_model.GetPresses(file);
            Assert.AreEqual(1, presses.Length);
            Assert.AreEqual("Ryobi", presses[0].GetPressName());
            Assert.AreEqual(EPressType.ePressTypeReversePerfecting, presses[0].GetPressType());
            Assert.AreEqual(2, ((PressPerfected)presses[0]).TumblerLocation);
        }

        [Test]
        [ExpectedException(typeof(ApplicationException))]
        public void TestGetSelectedPressWithoutSelectionThrows()
        {
            m_model.ReloadItemNames();
            // The library is empty, so ItemListIndex stays at -1 and asking for the selected press
            // throws.
            m_model.GetSelectedPress();
        }
    }
}
