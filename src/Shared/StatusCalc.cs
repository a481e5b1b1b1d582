/*
 * Treats an int as a set of bit flags. It splits a value into its set powers of two, and lists the
 * values up to a limit that do or do not contain every bit of a given value. It also computes an
 * all-ones mask from a seed.
 */
using System;
using System.Collections;

namespace Shared
{
	public class StatusCalc
	{
		/// <summary>
		/// Lists the set bits as powers of two, lowest first; for example, 13 gives 1, 4 and 8.
		/// Only bits 0 to 30 are examined, so the sign bit is never reported.
		/// </summary>
		public static int[] GetParts(int iData)
		{
			ArrayList oArrParts = new ArrayList();
			
			for(int i=0;i<31;i++)
			{
				if((iData & (1))==1)
				{
					oArrParts.Add(Math.Pow(2,i).ToString());
				}

				iData = iData>>1;
			}

			
			int[] oArrayOutput = new int[oArrParts.Count];

			for(int i=0;i<oArrParts.Count;i++)
			{
				oArrayOutput[i] = Convert.ToInt32(oArrParts[i]);
			}

			return oArrayOutput;
		}

		public static int[] GetPossibilities(int iData, int iLimit)
		{
			int iActualData = iData;
			ArrayList oArrParts = new ArrayList();

			int iRelevantIndex = Convert.ToInt32(Math.Log(iData,2));
			
			// The scan starts at iData itself, since no smaller number can contain all of its
			// bits. For example, 5 with a limit of 7 gives 5 and 7.
			while(iData<=iLimit)
			{
				if((iData & iActualData) == iActualData)
				{
					oArrParts.Add(iData);
				}
				iData = iData + 1 ;
			}

			int[] oArrayOutput = new int[oArrParts.Count];

			for(int i=0;i<oArrParts.Count;i++)
			{
				oArrayOutput[i] = Convert.ToInt32(oArrParts[i]);
			}

			return oArrayOutput;
		}

		public static int[] GetNonPossibilities(int iData, int iLimit)
		{
			int iActualData = iData;
			ArrayList oArrParts = new ArrayList();

			int iRelevantIndex = Convert.ToInt32(Math.Log(iData,2));
			// The scan starts at zero. For example, 5 with a limit of 7 gives 0, 1, 2, 3, 4 and 6.
			iData = 0;
			
			while(iData<=iLimit)
			{
				if((iData & iActualData) != iActualData)
				{
					oArrParts.Add(iData);
				}
				iData = iData + 1 ;
			}

			int[] oArrayOutput = new int[oArrParts.Count];

			for(int i=0;i<oArrParts.Count;i++)
			{
				oArrayOutput[i] = Convert.ToInt32(oArrParts[i]);
			}

			return oArrayOutput;

		}

		public static int GetMaximumPossibleValue(int iSeed)
		{
			// Convert.ToInt32 rounds the logarithm to the nearest integer. For example, a seed of
			// 4 gives 2, and 2^3 - 1 = 7.
			double fValue = Convert.ToInt32(Math.Log(iSeed,2));
			return Convert.ToInt32(Math.Pow(2,(fValue+1))) - 1;
		}
	}
}
