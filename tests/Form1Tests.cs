/*
 * Drives Form1 through its named controls and its Loot method, checking the loot text, the debug
 * slot count and the copy button. Each test builds a fresh form and shows it first, since
 * PerformClick does nothing on a hidden button.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace BlackSmith_ChestLoot_Simulator.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void GenerateShowsLootAndSlotCount()
        {
            using (var form = new Form1())
            {
                form.Show();
                ((Button)form.Controls["GenerateButton"]).PerformClick();
                string result = form.Controls["LootResult"].Text;
                string debug = form.Controls["DebugDatas"].Text;
                // "---" means the slots overflowed, so the debug label must read "Over Slot (n)"
                // with n above 27.
                if (result == "---")
                {
                    Match over = Regex.Match(debug, @"^Over Slot \((\d+)\)$");
                    Assert.True(over.Success, debug);
                    Assert.True(27 < int.Parse(over.Groups[1].Value), debug);
                }
                else
                {
                    foreach (string entry in result.Split('、'))
                    {
                        Assert.Matches(@"^[^\d、, ]+\d+(, \d+)*$", entry);
                    }
                    // The debug label holds the slot count, which must equal the number of stack
                    // sizes in the result.
                    Assert.Equal(Regex.Matches(result, @"\d+").Count.ToString(), debug);
                }
            }
        }

        [Fact]
        public void ResultCopyPutsResultOnClipboardUnlessItIsEmpty()
        {
            using (var form = new Form1())
            {
                form.Show();
                var copy = (Button)form.Controls["Copy"];
                // Seeding the clipboard first proves that Copy leaves it untouched while the
                // result is still empty.
                Clipboard.SetText("before");
                copy.PerformClick();
                Assert.Equal("before", Clipboard.GetText());

                // Generation repeats until it does not overflow, so Copy has a real loot list to
                // copy.
                do
                {
                    ((Button)form.Controls["GenerateButton"]).PerformClick();
                } while (form.Controls["LootResult"].Text == "---");
                copy.PerformClick();
                Assert.Equal(form.Controls["LootResult"].Text, Clipboard.GetText());
            }
        }

        [Fact]
        public void LootCountsWeightsInRangeAndSplitsEachStack()
        {
            using (var form = new Form1())
            {
                var rand = new Random(1);
                // With bounds 5 and 10 inclusive, only 5 and 10 count, and each gives a stack of
                // exactly 1, so the result is "X1, 1、" and two slots are used.
                Assert.Equal("X1, 1、", form.Loot(rand, new[] { 4, 5, 10, 11 }, 5, 10, 4, "X", 1, 1));
                Assert.Equal(2, form.total_slots);
                // No value is in range, so nothing is added and total_slots stays at 2, showing
                // that it accumulates across calls.
                Assert.Equal("", form.Loot(rand, new[] { 4, 11 }, 5, 10, 2, "X", 1, 1));
                Assert.Equal(2, form.total_slots);

                for (int i = 0; i < 20; i++)
                {
                    int before = form.total_slots;
                    string result = form.Loot(rand, new[] { 7 }, 5, 10, 1, "X", 3, 7);
                    Assert.Matches(@"^X\d+(, \d+)*、$", result);
                    int[] pieces = Regex.Matches(result, @"\d+").Cast<Match>().Select(m => int.Parse(m.Value)).ToArray();
                    Assert.InRange(pieces.Sum(), 3, 7);
                    // An amount from 3 to 7 may be split into several stacks, and each stack adds
                    // one slot.
                    Assert.Equal(before + pieces.Length, form.total_slots);
                }
            }
        }
    }
}
