// Stand-in for the weapons effects pack's barrel functions: it keeps the rotate key and counts
// the recoils of each barrel.
using System.Collections.Generic;
using UnityEngine;

public class csFunctionGroup : MonoBehaviour
{
    public KeyCode rotateKey;
    public Dictionary<int, int> recoils = new Dictionary<int, int>();

    public void BarrelRotateKeyInput(KeyCode key)
    {
        rotateKey = key;
    }

    public void BarrelRecoil(int barrel)
    {
        recoils.TryGetValue(barrel, out int count);
        recoils[barrel] = count + 1;
    }
}
