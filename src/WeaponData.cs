/*
 * Fixed cool time and quick-click reduce percent per weapon id, shared through one static
 * instance.
 */
using System.Collections.Generic;

public class WeaponData
{
    public static readonly WeaponData Instance = new();

    private readonly Dictionary<int, (float coolTime, float quickClickFireReducePercent)> rows = new()
    {
        { 1, (0.5f, 0.5f) },
        { 2, (1f, 0.2f) },
    };

    /// <summary>
    /// Ids other than 1 and 2 throw KeyNotFoundException.
    /// </summary>
    public float GetCoolTime(int id) => rows[id].coolTime;
    public float GetQuickClickFireReducePercent(int id) => rows[id].quickClickFireReducePercent;
}
