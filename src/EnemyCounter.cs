using UnityEngine;

/// <summary>
/// The last-enemy flag; gamemanag clears it at each stage clear.
/// </summary>
public class EnemyCounter : MonoBehaviour
{
    public static bool lastEnemy;
}
