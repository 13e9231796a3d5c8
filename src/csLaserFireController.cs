/*
 * Ties one held key to the firing flags of two groups of laser components, re-read every frame.
 */
using UnityEngine;

public class csLaserFireController : csFunctionGroup
{
   
    public KeyCode AttackKey = KeyCode.A;
    public csLaser_ContinueFiring[] ContinueLaser;
    public csLaser_MirrorReflect[] ReflectLaser;

    void Awake()
    {
        // Passes the key once to the inherited csFunctionGroup setup, before any Update runs.
        BarrelRotateKeyInput(AttackKey);
    }

    void Update()
    {
        if (ContinueLaser.Length > 0)
        {
            for (int i = 0; i < ContinueLaser.Length; i++)
            {
                // GetKey is true on every frame the key is held, so each flag follows the key and
                // clears on the first frame after release; BarrelRecoil gets the laser's array
                // index on every held frame.
                if (Input.GetKey(AttackKey))
                {
                    BarrelRecoil(i);
                    ContinueLaser[i].LaserFireLoop = true;
                }
                else
                {
                    ContinueLaser[i].LaserFireLoop = false;
                }
            }
        }

        if (ReflectLaser.Length > 0)
        {
            for (int i = 0; i < ReflectLaser.Length; i++)
            {
                if (Input.GetKey(AttackKey))
                {
                    ReflectLaser[i].isLaserFire = true;
                }
                else
                {
                    ReflectLaser[i].isLaserFire = false;
                }
            }
        }
    }

}
