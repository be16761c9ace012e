/*
 * Sorts Int64 indexes into buckets keyed by a size scale and a percentage. GetSizeMetric divides a
 * byte count by 1024 until it fits and picks one of the SizeUnit steps. GetPercentage turns the
 * scaled value into a 0 to 100 share of that step's cap. AddIndex and GetPercentageIndexArray use
 * the same unit and percentage to find one list in the arrays, so items filed under a unit and
 * percentage can later be read back by them.
 */
using System;
using System.Collections.Generic;

namespace DupliDelete
{
	public class SizeIndexTracker
	{
		/// <summary>
		/// In each array the first index picks the cap (0 for 64, 1 for 128, 2 for 256, 3 for 512,
		/// 4 for 1024). The second index is a percentage from 0 to 100, which is why there are 101
		/// columns.
		/// </summary>
		public List<Int64>[,] ByteArray;
		public List<Int64>[,] KilobyteArray;
		public List<Int64>[,] MegabyteArray;
		public List<Int64>[,] GigabyteArray;
		public List<Int64>[,] TerabyteArray;
		/// <summary>
		/// Every cell gets an empty list up front, so lookups and AddIndex never meet a null cell.
		/// </summary>
		public SizeIndexTracker()
		{
			ByteArray = new List<Int64>[5, 101];
			KilobyteArray = new List<Int64>[5, 101];
			MegabyteArray = new List<Int64>[5, 101];
			GigabyteArray = new List<Int64>[5, 101];
			TerabyteArray = new List<Int64>[5, 101];

			for (int i = 0; i < 5; i++)
			{
				for (int j = 0; j < 101; j++)
				{
					ByteArray[i, j] = new List<Int64>();
					KilobyteArray[i, j] = new List<Int64>();
					MegabyteArray[i, j] = new List<Int64>();
					GigabyteArray[i, j] = new List<Int64>();
					TerabyteArray[i, j] = new List<Int64>();
				}
			}
		}

		/// <summary>
		/// Gives size as a percentage of the cap named by the unit, truncated toward zero.
		/// </summary>
		public static Int64 GetPercentage(Int64 size, SizeUnit metric)
		{
			// For Terabytes no branch below matches, so the result stays 0.
			double percentage = 0;

			if (metric == SizeUnit.Bytes64 || metric == SizeUnit.Kilobytes64 ||
				metric == SizeUnit.Megabytes64 || metric == SizeUnit.Gigabytes64)
			{
				percentage = (double)size / 64 * 100;
			}
			if (metric == SizeUnit.Bytes128 || metric == SizeUnit.Kilobytes128 ||
				metric == SizeUnit.Megabytes128 || metric == SizeUnit.Gigabytes128)
			{
				percentage = (double)size / 128 * 100;
			}
			if (metric == SizeUnit.Bytes256 || metric == SizeUnit.Kilobytes256 ||
				metric == SizeUnit.Megabytes256 || metric == SizeUnit.Gigabytes256)
			{
				percentage = (double)size / 256 * 100;
			}
			if (metric == SizeUnit.Bytes512 || metric == SizeUnit.Kilobytes512 ||
				metric == SizeUnit.Megabytes512 || metric == SizeUnit.Gigabytes512)
			{
				percentage = (double)size / 512 * 100;
			}
			if (metric == SizeUnit.Bytes1024 || metric == SizeUnit.Kilobytes1024 ||
				metric == SizeUnit.Megabytes1024 || metric == SizeUnit.Gigabytes1024)
			{
				percentage = (double)size / 1024 * 100;
			}

			// The cast drops the fraction, so GetPercentage(2, Kilobytes64) gives 2 / 64 * 100 =
			// 3.125, which becomes 3.
			return (Int64)percentage;
		}

		/// <summary>
		/// For example, 3000 bytes is divided once to about 2.93 with iteration 1. That is at most
		/// 64, so the unit is Kilobytes64 and the value passed on is 2.
		/// </summary>
		public ConvertedSize GetSizeMetric(Int64 size)
		{
			int iteration = 0;
			double scaled = size;
			SizeUnit unit = SizeUnit.Bytes64;
		
			// The test is strictly greater, so exactly 1024 bytes is not divided. It stays at
			// iteration 0 as Bytes1024, which is 100 percent of its cap.
			while (scaled > 1024) //Divide by multiplications of 1024
			{
				scaled = (scaled / 1024);
				iteration++;
			}

			// Four or more divisions (over 1024 GB) give the Terabytes unit.
			if (iteration == 0) //Smaller than 1024 bytes
			{
				// After the loop a positive scaled value is at most 1024, so one branch of each
				// chain always matches.
				if (scaled <= 64) { unit = SizeUnit.Bytes64; }
				else if (scaled <= 128) { unit = SizeUnit.Bytes128; }
				else if (scaled <= 256) { unit = SizeUnit.Bytes256; }
				else if (scaled <= 512) { unit = SizeUnit.Bytes512; }
				else if (scaled <= 1024) { unit = SizeUnit.Bytes1024; }
			}
			else if (iteration == 1) //Smaller than 1024 KB Files
			{
				if (scaled <= 64) { unit = SizeUnit.Kilobytes64; }
				else if (scaled <= 128) { unit = SizeUnit.Kilobytes128; }
				else if (scaled <= 256) { unit = SizeUnit.Kilobytes256; }
				else if (scaled <= 512) { unit = SizeUnit.Kilobytes512; }
				else if (scaled <= 1024) { unit = SizeUnit.Kilobytes1024; }
			}
			else if (iteration == 2) //Smaller than 1024 MB Files
			{
				if (scaled <= 64) { unit = SizeUnit.Megabytes64; }
				else if (scaled <= 128) { unit = SizeUnit.Megabytes128; }
				else if (scaled <= 256) { unit = SizeUnit.Megabytes256; }
				else if (scaled <= 512) { unit = SizeUnit.Megabytes512; }
				else if (scaled <= 1024) { unit = SizeUnit.Megabytes1024; }
			}
			else if (iteration == 3) //Smaller than 1024 GB Files
			{
				if (scaled <= 64) { unit = SizeUnit.Gigabytes64; }
				else if (scaled <= 128) { unit = SizeUnit.Gigabytes128; }
				else if (scaled <= 256) { unit = SizeUnit.Gigabytes256; }
				else if (scaled <= 512) { unit = SizeUnit.Gigabytes512; }
				else if (scaled <= 1024) { unit = SizeUnit.Gigabytes1024; }
			}
			else { unit = SizeUnit.Terabytes; }

			// The int cast truncates, so 2.93 becomes 2.
			return new ConvertedSize((int)scaled, unit);
		}

		/// <summary>
		/// The percentage must be 0 to 100, or the array access throws IndexOutOfRangeException.
		/// The list returned is the one stored in the array, so changes made through it stay in the
		/// tracker.
		/// </summary>
		public List<Int64> GetPercentageIndexArray(Int64 percentage, SizeUnit unit)
		{
			if (unit == SizeUnit.Bytes64) { return ByteArray[0, percentage]; }
			if (unit == SizeUnit.Bytes128) { return ByteArray[1, percentage]; }
			if (unit == SizeUnit.Bytes256) { return ByteArray[2, percentage]; }
			if (unit == SizeUnit.Bytes512) { return ByteArray[3, percentage]; }
			if (unit == SizeUnit.Bytes1024) { return ByteArray[4, percentage]; }
			if (unit == SizeUnit.Kilobytes64) { return KilobyteArray[0, percentage]; }
			if (unit == SizeUnit.Kilobytes128) { return KilobyteArray[1, percentage]; }
			if (unit == SizeUnit.Kilobytes256) { return KilobyteArray[2, percentage]; }
			if (unit == SizeUnit.Kilobytes512) { return KilobyteArray[3, percentage]; }
			if (unit == SizeUnit.Kilobytes1024) { return KilobyteArray[4, percentage]; }
			if (unit == SizeUnit.Megabytes64) { return MegabyteArray[0, percentage]; }
			if (unit == SizeUnit.Megabytes128) { return MegabyteArray[1, percentage]; }
			if (unit == SizeUnit.Megabytes256) { return MegabyteArray[2, percentage]; }
			if (unit == SizeUnit.Megabytes512) { return MegabyteArray[3, percentage]; }
			if (unit == SizeUnit.Megabytes1024) { return MegabyteArray[4, percentage]; }
			if (unit == SizeUnit.Gigabytes64) { return GigabyteArray[0, percentage]; }
			if (unit == SizeUnit.Gigabytes128) { return GigabyteArray[1, percentage]; }
			if (unit == SizeUnit.Gigabytes256) { return GigabyteArray[2, percentage]; }
			if (unit == SizeUnit.Gigabytes512) { return GigabyteArray[3, percentage]; }
			if (unit == SizeUnit.Gigabytes1024) { return GigabyteArray[4, percentage]; }
			else return TerabyteArray[0, percentage];
		}

		/// <summary>
		/// Appends with List.Add, so the same index added twice is stored twice. The percentage
		/// range rule of GetPercentageIndexArray applies here too.
		/// </summary>
		public void AddIndex(Int64 index, Int64 percentage, SizeUnit unit)
		{
			if (unit == SizeUnit.Bytes64) { ByteArray[0, percentage].Add(index); }
			if (unit == SizeUnit.Bytes128) { ByteArray[1, percentage].Add(index); }
			if (unit == SizeUnit.Bytes256) { ByteArray[2, percentage].Add(index); }
			if (unit == SizeUnit.Bytes512) { ByteArray[3, percentage].Add(index); }
			if (unit == SizeUnit.Bytes1024) { ByteArray[4, percentage].Add(index); }
			if (unit == SizeUnit.Kilobytes64) { KilobyteArray[0, percentage].Add(index); }
			if (unit == SizeUnit.Kilobytes128) { KilobyteArray[1, percentage].Add(index); }
			if (unit == SizeUnit.Kilobytes256) { KilobyteArray[2, percentage].Add(index); }
			if (unit == SizeUnit.Kilobytes512) { KilobyteArray[3, percentage].Add(index); }
			if (unit == SizeUnit.Kilobytes1024) { KilobyteArray[4, percentage].Add(index); }
			if (unit == SizeUnit.Megabytes64) { MegabyteArray[0, percentage].Add(index); }
			if (unit == SizeUnit.Megabytes128) { MegabyteArray[1, percentage].Add(index); }
			if (unit == SizeUnit.Megabytes256) { MegabyteArray[2, percentage].Add(index); }
			if (unit == SizeUnit.Megabytes512) { MegabyteArray[3, percentage].Add(index); }
			if (unit == SizeUnit.Megabytes1024) { MegabyteArray[4, percentage].Add(index); }
			if (unit == SizeUnit.Gigabytes64) { GigabyteArray[0, percentage].Add(index); }
			if (unit == SizeUnit.Gigabytes128) { GigabyteArray[1, percentage].Add(index); }
			if (unit == SizeUnit.Gigabytes256) { GigabyteArray[2, percentage].Add(index); }
			if (unit == SizeUnit.Gigabytes512) { GigabyteArray[3, percentage].Add(index); }
			if (unit == SizeUnit.Gigabytes1024) { GigabyteArray[4, percentage].Add(index); }
			// Because the test is at-or-above, Terabytes and anything past it in the enum go to
			// TerabyteArray row 0.
			if (unit >= SizeUnit.Terabytes) { TerabyteArray[0, percentage].Add(index); }
		}

		/// <summary>
		/// The order matters: AddIndex's at-or-above test needs Terabytes to come last. Each scale
		/// has five steps that map to rows 0 to 4 in order.
		/// </summary>
		public enum SizeUnit
		{
			Bytes64,
			Bytes128,
			Bytes256,
			Bytes512,
			Bytes1024,
			Kilobytes64,
			Kilobytes128,
			Kilobytes256,
			Kilobytes512,
			Kilobytes1024,
			Megabytes64,
			Megabytes128,
			Megabytes256,
			Megabytes512,
			Megabytes1024,
			Gigabytes64,
			Gigabytes128,
			Gigabytes256,
			Gigabytes512,
			Gigabytes1024,
			Terabytes
		}
	}
}
