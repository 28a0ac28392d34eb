// Stands in for the game server's tam game (ball drop) for the account: each ball draws a prize of
// hunting points from the prize table by weight (the client shows under 100000 as bronze, under
// 500000 as silver, more as gold), with the account's random source (seedable), and the best
// single game is kept for the tam game achievement. Hunting and mana points are evaluated at the
// game config's rates up to the time of play, as the client's PAGameData_Character.CalcCurrentPoint
// counts them.
using System;
using System.Collections.Generic;
using dranotra;

public partial class GameServerAccount
{
	// Weight and hunting points of each prize a ball can draw.
	public List<KeyValuePair<int, ulong>> TamGamePrizes = new List<KeyValuePair<int, ulong>>
	{
		new KeyValuePair<int, ulong>(70, 30000),
		new KeyValuePair<int, ulong>(25, 150000),
		new KeyValuePair<int, ulong>(5, 600000),
	};
	public Random TamGameRandom = new Random();
	public ulong TamGameHighScore = 0;

	public ulong DrawTamGamePrize()
	{
		int nTotal = 0;
		foreach (KeyValuePair<int, ulong> prize in TamGamePrizes)
		{
			nTotal += prize.Key;
		}

		int nDraw = TamGameRandom.Next(nTotal);
		foreach (KeyValuePair<int, ulong> prize in TamGamePrizes)
		{
			if (nDraw < prize.Key)
			{
				return prize.Value;
			}
			nDraw -= prize.Key;
		}
		return 0;
	}

	// Adds the points earned since the last evaluation (mana up to the grade's maximum) and moves the
	// evaluation time to lNow.
	public void EvaluateHuntingInfo(HuntingInfo info, long lNow)
	{
		long lElapsed = Math.Max(0, lNow - info.last_evaluation_time);
		info.hunting_point += (ulong)lElapsed * HuntingConfig.hunting_point_per_second;
		info.mana_point = (uint)Math.Min(Grade.max_mana_point, info.mana_point + (ulong)lElapsed * HuntingConfig.mana_point_per_second);
		info.last_evaluation_time = lNow;
	}
}
