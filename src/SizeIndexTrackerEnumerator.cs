/*
 * Walks a tracker's 25 rows of 101 size cells and returns the Data files those cells point to, one
 * file per call to Enumerate. The rows are five each from the tracker's ByteArray, KilobyteArray,
 * MegabyteArray, GigabyteArray and TerabyteArray grids. The cursor lives in three public fields:
 * Unit picks the row, Percentage the column and Index the entry within the cell, so each call
 * resumes where the last one stopped. Each cell entry is cast to int and used as a position in
 * Data. Nothing in this class sets the cursor back, so once Unit has passed the last row, later
 * calls return null with Status NoMoreFiles.
 */
using Microsoft.VisualBasic;
using System;
using System.Linq;
using System.Windows.Forms;

namespace DupliDelete
{
    /// <summary>
    /// A new instance starts at Unit 0, column 0, entry 0. A second walk needs a new instance, or
    /// Unit, Percentage and Index set back to 0.
    /// </summary>
    public class SizeIndexTrackerEnumerator
    {
        /// <summary>
        /// Outcome of the most recent Enumerate call, kept in Status.
        /// </summary>
        public enum EnumerationStatus : int
        {
            /// <summary>
            /// Written on every hit, so a call that returns a file leaves Status at this value.
            /// </summary>
            Success = 0,
            /// <summary>
            /// Written only by the exit taken when Unit is outside 0 to 24, where the returned
            /// value is null.
            /// </summary>
            NoMoreFiles = 1
        }

        /// <summary>
        /// Read through its five grids by row and column. Only each cell's Count and indexer are
        /// used here.
        /// </summary>
        public SizeIndexTracker Tracker;
        /// <summary>
        /// Looked up by the int positions stored in the tracker's cells, not by Index or
        /// Percentage.
        /// </summary>
        public SizeInfoCollection Data;
        /// <summary>
        /// Position of the next entry within the current cell. After a hit it returns to 0 whenever
        /// Percentage moves on, and skipping an empty cell leaves it untouched. So, while the cells
        /// do not change between calls, each new cell is started from its entry 0.
        /// </summary>
        public int Index = 0;
        /// <summary>
        /// Column of the current row, kept in 0..100 between calls, as GetPercentage gives 0 to
        /// 100. It rolls to 0 and moves Unit on as soon as it passes 100.
        /// </summary>
        public int Percentage = 0;
        /// <summary>
        /// Row being walked, 0 to 24. Rows 0 to 4 are ByteArray rows 0 to 4, 5 to 9 KilobyteArray,
        /// 10 to 14 MegabyteArray, 15 to 19 GigabyteArray and 20 to 24 TerabyteArray. Any other
        /// value, such as 25 after the last row, makes Enumerate report NoMoreFiles.
        /// </summary>
        public int Unit = 0;
        /// <summary>
        /// Result of the last Enumerate call. It is Success before any call, so it says nothing
        /// about an empty tracker until Enumerate has run once.
        /// </summary>
        public EnumerationStatus Status = EnumerationStatus.Success;

        /// <summary>
        /// Stores both arguments without checking them. The cursor fields keep their initial zeros,
        /// so the first call starts at ByteArray row 0, column 0.
        /// </summary>
        public SizeIndexTrackerEnumerator(SizeIndexTracker tracker, SizeInfoCollection data)
        {
            Tracker = tracker;
            Data = data;
        }

        /// <summary>
        /// Returns the next file, or null with Status set to NoMoreFiles once all 2,525 cells (25
        /// rows of 101 columns) have been passed. Cells are visited in order: Unit 0 to 24, and
        /// within each Unit, Percentage 0 to 100. Empty cells are skipped within the same call. Each
        /// skip moves Percentage on by one, so one call loops at most 2,525 times. An entirely
        /// empty tracker makes the first call return null with NoMoreFiles.
        /// </summary>
        public SizeInfo Enumerate()
        {
            // Stays null unless a hit assigns it, so the NoMoreFiles exit returns null.
            SizeInfo NextFile = null;

            // Each pass either returns a file, moves one cell on, or ends. Every skip moves
            // Percentage on and every 101 columns move Unit on, so Unit reaches 25 and the loop
            // stops.
            while (true)
            {
                // Unit 0 reads ByteArray row 0. Each of the 25 blocks below differs only in the
                // grid and row it reads, so a change to one block has to be made in all of them.
                if (Unit == 0)
                {
                    // A non-empty cell gives one entry per call. An empty one is skipped in the
                    // else branch without leaving the loop.
                    if (Tracker.ByteArray[0, Percentage].Count > 0)
                    {
                        // Index is below Count here, because reaching Count resets it to 0 and
                        // moves to the next column before the cell is read again.
                        NextFile = Data[(int)Tracker.ByteArray[0, Percentage][Index]];
                        // Moved on before the end test, so Index equals Count exactly when the
                        // entry just read was the cell's last.
                        Index++;
                        // Worked example: for a cell with 3 entries, three calls return entries 0,
                        // 1 and 2. After the third, Index is 3, which equals Count, so Index goes
                        // back to 0 and the column moves on.
                        if (Index == Tracker.ByteArray[0, Percentage].Count)
                        {
                            Index = 0;
                            // Moving on as soon as the last entry is handed out means the next
                            // call starts on a fresh cell instead of finding a used-up one.
                            Percentage++;
                        }
                        // This check must come after the column step above. A cell used up in
                        // column 100 pushes Percentage to 101, and without this rollover the next
                        // call would read past the last column. For example, using up Unit 4,
                        // column 100 leaves Unit 5, column 0, so the next call starts on
                        // KilobyteArray row 0.
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        // Set on the hit path only. A call that skips cells and then finds a file
                        // still ends here.
                        Status = EnumerationStatus.Success;
                        // Leaves the loop with NextFile set. The cursor already points at what the
                        // next call will read.
                        break;  // Success
                    }
                    else
                    {
                        // Index is left alone, since it is already 0 whenever a new cell is
                        // reached.
                        Percentage++;
                        // The same rollover as on a hit. Skipping column 100 of Unit 24 sets Unit
                        // to 25, and the next pass reports NoMoreFiles.
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        // Goes round again, and the if chain picks the block for the Unit that may
                        // just have changed.
                        continue;  // Try next couple of iterations
                    }                    
                }
                else if (Unit == 1)
                {
                    // Unit 1 reads ByteArray row 1 with the same steps as Unit 0.
                    if (Tracker.ByteArray[1, Percentage].Count > 0)
                    {
                        // Worked example: if this cell holds positions 7 and 12, the first call
                        // returns Data[7] and leaves Index at 1. The second returns Data[12],
                        // finds Index equal to Count 2 and moves to the next column.
                        NextFile = Data[(int)Tracker.ByteArray[1, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.ByteArray[1, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        // An empty cell costs one loop pass and no return. Ten empty columns in a
                        // row mean ten passes before the next file or row is reached.
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 2)
                {
                    // Unit 2 reads ByteArray row 2.
                    if (Tracker.ByteArray[2, Percentage].Count > 0)
                    {
                        NextFile = Data[(int)Tracker.ByteArray[2, Percentage][Index]];
                        Index++;
                        // Count is read again after Index++, so the cell's size at the time of
                        // this call decides whether the cursor moves on.
                        if (Index == Tracker.ByteArray[2, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        // Example: at Unit 2, column 100, with one entry, this call returns it.
                        // Percentage becomes 101 here and is turned into Unit 3, column 0.
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        // Skipping moves only the column. Unit changes only through the rollover
                        // just below.
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 3)
                {
                    // Unit 3 reads ByteArray row 3.
                    if (Tracker.ByteArray[3, Percentage].Count > 0)
                    {
                        // Data is indexed by the stored entry itself, not by Index. Index only
                        // picks which entry of the cell is read.
                        NextFile = Data[(int)Tracker.ByteArray[3, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.ByteArray[3, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        // If the cursor fields were set back after the walk ended and a file is
                        // found again, this line turns an earlier NoMoreFiles back into Success.
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 4)
                {
                    // Unit 4 is the last ByteArray row, and its rollover hands over to
                    // KilobyteArray row 0 at Unit 5.
                    if (Tracker.ByteArray[4, Percentage].Count > 0)
                    {
                        NextFile = Data[(int)Tracker.ByteArray[4, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.ByteArray[4, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        // Skipping an empty column 100 here also moves to Unit 5. The loop goes
                        // straight on, so a KilobyteArray file can be returned in this same call.
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 5)
                {
                    // Units 5 to 9 read KilobyteArray rows 0 to 4, so the row used is Unit minus
                    // 5. Here Unit 5 gives row 0.
                    if (Tracker.KilobyteArray[0, Percentage].Count > 0)
                    {
                        NextFile = Data[(int)Tracker.KilobyteArray[0, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.KilobyteArray[0, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        // Using up column 100 of Unit 5 leaves Unit 6, which is KilobyteArray row
                        // 1.
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 6)
                {
                    // Unit 6 gives KilobyteArray row 1, which is 6 minus 5.
                    if (Tracker.KilobyteArray[1, Percentage].Count > 0)
                    {
                        NextFile = Data[(int)Tracker.KilobyteArray[1, Percentage][Index]];
                        Index++;
                        // Index counts the entries already handed out from this cell. With Count
                        // 4, calls return entries 0, 1, 2 and 3, and the fourth call moves the
                        // column on.
                        if (Index == Tracker.KilobyteArray[1, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 7)
                {
                    // Unit 7 gives KilobyteArray row 2.
                    if (Tracker.KilobyteArray[2, Percentage].Count > 0)
                    {
                        NextFile = Data[(int)Tracker.KilobyteArray[2, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.KilobyteArray[2, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        // The skip path does not write Status. It keeps the last value until a hit
                        // or the end is reached.
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 8)
                {
                    // Unit 8 gives KilobyteArray row 3.
                    if (Tracker.KilobyteArray[3, Percentage].Count > 0)
                    {
                        // As in every block, the Data lookup happens before Index moves, so Index
                        // still names the entry being returned.
                        NextFile = Data[(int)Tracker.KilobyteArray[3, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.KilobyteArray[3, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 9)
                {
                    // Unit 9 is the last KilobyteArray row. Rolling over from it leads to
                    // MegabyteArray row 0 at Unit 10.
                    if (Tracker.KilobyteArray[4, Percentage].Count > 0)
                    {
                        NextFile = Data[(int)Tracker.KilobyteArray[4, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.KilobyteArray[4, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        // Example: at Unit 9, Percentage 100, with the last entry returned,
                        // Percentage goes to 101 and then to 0 with Unit 10.
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 10)
                {
                    // Units 10 to 14 read MegabyteArray rows 0 to 4, with the row equal to Unit
                    // minus 10. Unit 10 is row 0.
                    if (Tracker.MegabyteArray[0, Percentage].Count > 0)
                    {
                        NextFile = Data[(int)Tracker.MegabyteArray[0, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.MegabyteArray[0, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        // Only columns 0 to 100 of a row are ever read, because 101 is turned into
                        // the next Unit before the next read.
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 11)
                {
                    // Unit 11 gives MegabyteArray row 1.
                    if (Tracker.MegabyteArray[1, Percentage].Count > 0)
                    {
                        NextFile = Data[(int)Tracker.MegabyteArray[1, Percentage][Index]];
                        Index++;
                        // The equality test works because Index grows by one from 0, so it meets
                        // Count exactly instead of passing it.
                        if (Index == Tracker.MegabyteArray[1, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 12)
                {
                    // Unit 12 gives MegabyteArray row 2.
                    if (Tracker.MegabyteArray[2, Percentage].Count > 0)
                    {
                        NextFile = Data[(int)Tracker.MegabyteArray[2, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.MegabyteArray[2, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        // Breaking here returns at most one file per call, so a cell with many
                        // entries is spread over that many calls.
                        break;  // Success
                    }
                    else
                    {
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 13)
                {
                    // Unit 13 gives MegabyteArray row 3.
                    if (Tracker.MegabyteArray[3, Percentage].Count > 0)
                    {
                        NextFile = Data[(int)Tracker.MegabyteArray[3, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.MegabyteArray[3, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        // Worked count: after a hit that uses up column 39, if columns 40 to 100
                        // are empty, the next call skips 61 cells and then starts on Unit 14
                        // within the same call.
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 14)
                {
                    // Unit 14 is the last MegabyteArray row. Its rollover leads to GigabyteArray
                    // row 0 at Unit 15.
                    if (Tracker.MegabyteArray[4, Percentage].Count > 0)
                    {
                        NextFile = Data[(int)Tracker.MegabyteArray[4, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.MegabyteArray[4, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        // Percentage reaches 101 only by stepping from column 100, so the test can
                        // use equality.
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 15)
                {
                    // Units 15 to 19 read GigabyteArray rows 0 to 4, with the row equal to Unit
                    // minus 15. Unit 15 is row 0.
                    if (Tracker.GigabyteArray[0, Percentage].Count > 0)
                    {
                        // Entries come out in the order the cell holds them, from entry 0 upward.
                        NextFile = Data[(int)Tracker.GigabyteArray[0, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.GigabyteArray[0, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 16)
                {
                    // Unit 16 gives GigabyteArray row 1.
                    if (Tracker.GigabyteArray[1, Percentage].Count > 0)
                    {
                        NextFile = Data[(int)Tracker.GigabyteArray[1, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.GigabyteArray[1, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        // Each skipped cell, here as in the other rows, moves the column by
                        // exactly one, so no column is passed over unread.
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 17)
                {
                    // Unit 17 gives GigabyteArray row 2.
                    if (Tracker.GigabyteArray[2, Percentage].Count > 0)
                    {
                        NextFile = Data[(int)Tracker.GigabyteArray[2, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.GigabyteArray[2, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        // Reached after the cursor is already moved, so the next call picks up at
                        // the following entry or cell.
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 18)
                {
                    // Unit 18 gives GigabyteArray row 3.
                    if (Tracker.GigabyteArray[3, Percentage].Count > 0)
                    {
                        NextFile = Data[(int)Tracker.GigabyteArray[3, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.GigabyteArray[3, Percentage].Count)
                        {
                            // Resetting Index here keeps it at 0 for the next cell, including one
                            // reached later by skipping.
                            Index = 0;
                            Percentage++;
                        }
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 19)
                {
                    // Unit 19 is the last GigabyteArray row. Rolling over from it leads to
                    // TerabyteArray row 0 at Unit 20.
                    if (Tracker.GigabyteArray[4, Percentage].Count > 0)
                    {
                        NextFile = Data[(int)Tracker.GigabyteArray[4, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.GigabyteArray[4, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        // An empty column 100 here moves to Unit 20, and the TerabyteArray rows
                        // are tried in the same call.
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 20)
                {
                    // Units 20 to 24 read TerabyteArray rows 0 to 4, with the row equal to Unit
                    // minus 20. Unit 20 is row 0.
                    if (Tracker.TerabyteArray[0, Percentage].Count > 0)
                    {
                        NextFile = Data[(int)Tracker.TerabyteArray[0, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.TerabyteArray[0, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 21)
                {
                    // Unit 21 gives TerabyteArray row 1.
                    if (Tracker.TerabyteArray[1, Percentage].Count > 0)
                    {
                        NextFile = Data[(int)Tracker.TerabyteArray[1, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.TerabyteArray[1, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        // A file returned from here leaves Status at Success even when every later
                        // cell is empty. The end is reported only by a following call.
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 22)
                {
                    // Unit 22 gives TerabyteArray row 2.
                    if (Tracker.TerabyteArray[2, Percentage].Count > 0)
                    {
                        NextFile = Data[(int)Tracker.TerabyteArray[2, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.TerabyteArray[2, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 23)
                {
                    // Unit 23 gives TerabyteArray row 3.
                    if (Tracker.TerabyteArray[3, Percentage].Count > 0)
                    {
                        NextFile = Data[(int)Tracker.TerabyteArray[3, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.TerabyteArray[3, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        continue;  // Try next couple of iterations
                    }
                }
                else if (Unit == 24)
                {
                    // This is the last row. Using up or skipping column 100 here sets Unit to 25,
                    // which ends the walk.
                    if (Tracker.TerabyteArray[4, Percentage].Count > 0)
                    {
                        // Same lookup as the other rows. A hit here can still return a file after
                        // Unit has reached 25 on this same call.
                        NextFile = Data[(int)Tracker.TerabyteArray[4, Percentage][Index]];
                        Index++;
                        if (Index == Tracker.TerabyteArray[4, Percentage].Count)
                        {
                            Index = 0;
                            Percentage++;
                        }
                        // Unit becomes 25 here. This call still returns the file just read with
                        // Success, and the next call reports NoMoreFiles.
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        Status = EnumerationStatus.Success;
                        break;  // Success
                    }
                    else
                    {
                        Percentage++;
                        if (Percentage == 101)
                        {
                            Percentage = 0;
                            Unit++;
                        }
                        // With Unit at 25 the next pass falls through to the final else, so an
                        // empty tail of this row ends the walk in this same call.
                        continue;  // Try next couple of iterations
                    }
                }
                else
                {
                    // Reached with Unit 25 after the last row, or with any other value outside 0
                    // to 24. The cursor is not changed here, so later calls come straight back and
                    // return null again.
                    Status = EnumerationStatus.NoMoreFiles;
                    // Leaves the loop with NextFile still null.
                    break;
                }
            }

            // The file found on a hit, or null from the NoMoreFiles exit. Status tells the two
            // apart.
            return NextFile;
        }
    }
}
