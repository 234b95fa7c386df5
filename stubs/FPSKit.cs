// Stand-in for the FPS kit's scripts that the stage scene uses: only the fields and `enabled`
// that the game's scripts touch.
using UnityEngine;

public class ActionCamMover : MonoBehaviour { }

public class InputControl : MonoBehaviour { }

public class CharacterDamage : MonoBehaviour
{
    public bool ragdollActive;
}

public class PlayerWeapons : MonoBehaviour
{
    public int firstWeapon;
}

public class FPSPlayer : MonoBehaviour
{
    public float hitPoints;
}
