/*
 * Drives the weapons on this object's children as one group. SetData must run first, after
 * playerLeftHand and playerRightHand are assigned: it caches each child's Weapon, hides it,
 * numbers it and reparents it to a hand. The other methods loop over that cache to forward fire,
 * stop, facing and cool-down calls, and SetPlayerWeapon and RecycleAllWeapon show or hide the
 * whole set.
 */
using UnityEngine;

public class WeaponManage : MonoBehaviour
{
    public int id
    {
        get;
        protected set;
    }

    [HideInInspector]
    public Transform playerLeftHand;
    [HideInInspector]
    public Transform playerRightHand;

    private Transform[] weaponTransList;
    private Weapon[] weaponList;
    private int weaponCount;

    /// <summary>
    /// 设置武器信息
    /// </summary>
    /// <param name="id"></param>
    public void SetData(int id)
    {
        this.id = id;

        // Counted before reparenting, so the cached arrays keep the weapons after they leave this
        // transform.
        weaponCount = transform.childCount;

        weaponTransList = new Transform[weaponCount];
        weaponList = new Weapon[weaponCount];

        for (int i = 0; i < weaponCount; i++)
        {
            weaponTransList[i] = transform.GetChild(i);
            weaponTransList[i].gameObject.SetActive(false);
            weaponList[i] = weaponTransList[i].GetComponent<Weapon>();

            // Positions step by index: index 0 gets (2, 3.5, 0), index 1 gets (3, 4.3, 0).
            weaponList[i].bulletShellPos = new Vector3(2 + 1 * i, 3.5f + 0.8f * i);

            weaponList[i].SetData(id);
            weaponList[i].weaponIndex = i;
        }

        for (int i = 0; i < weaponCount; i++)
        {
            // The match is case-sensitive and anywhere in the name; every other child goes to the
            // left hand.
            if (weaponTransList[i].name.Contains("R"))
            {
                weaponTransList[i].parent = playerRightHand;
            }
            else
            {
                weaponTransList[i].parent = playerLeftHand;
            }
        }
    }

    public bool Fire()
    {
        for (int i = 0; i < weaponCount; i++)
        {
            weaponList[i].Fire();
        }

        // The hold-to-fire answer comes only from the first weapon, and each weapon's own Fire
        // result is ignored.
        return weaponList[0].isCanHoldToFire;
    }

    public void StopFire()
    {
        for (int i = 0; i < weaponCount; i++)
        {
            weaponList[i].StopFire();
        }
    }

    public void ChangePlayerFace(FaceDirection direction)
    {
        for (int i = 0; i < weaponCount; i++)
        {
            weaponList[i].ChangePlayerFace(direction);
        }
    }

    public void ResetAllCoolTime()
    {
        for (int i = 0; i < weaponCount; i++)
        {
            weaponList[i].ResetCoolTime();
        }
    }

    public void RecycleAllWeapon()
    {
        for (int i = 0; i < weaponCount; i++)
        {
            weaponList[i].StopFire();
            weaponList[i].ChangeToOtherWeapon();

            weaponTransList[i].gameObject.SetActive(false);
        }
    }

    public void SetPlayerWeapon()
    {
        for (int i = 0; i < weaponCount; i++)
        {
            weaponTransList[i].gameObject.SetActive(true);
        }
    }

    public void SetWeaponLayer(int layer)
    {
        for (int i = 0; i < this.weaponList.Length; i++)
        {
            this.weaponList[i].gameObject.layer = layer;
        }
    }
}
