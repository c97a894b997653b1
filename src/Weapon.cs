/*
 * Abstract base for a weapon component: subclasses must implement Fire, and the stop, facing, swap
 * and effect hooks do nothing unless overridden. SetData stores the id and loads the quick-click
 * reduction factor from WeaponData, which ResetCoolTime later applies.
 */
using UnityEngine;

public abstract class Weapon : MonoBehaviour
{
    public int id
    {
        get;
        protected set;
    }

    public float coolTime { get; protected set; }
    public float damage { get; protected set; }
    public float critical { get; protected set; }

    public ParticleSystem weaponPointParticle;
    public int weaponIndex;

    public Vector3 firePos = Vector3.zero;
    [HideInInspector]
    public Vector3 bulletShellPos = Vector3.zero;

    protected float coolTimeCount;
    /// <summary>
    /// Used as the factor until SetData replaces it.
    /// </summary>
    protected float quickClickFireReducePercent = 0.5f;

    public int useBulletCount = 1;
    public int bulletThroughNum = 1;

    [HideInInspector]
    public bool isCanHoldToFire = true;

    public virtual void SetData(int id)
    {
        this.id = id;
        this.quickClickFireReducePercent = WeaponData.Instance.GetQuickClickFireReducePercent(id);
    }
    public virtual void StopFire() { }
    public virtual void ChangePlayerFace(FaceDirection direction) { }
    public virtual void ChangeToOtherWeapon() { }

    public abstract bool Fire();

    /// <summary>
    /// Scales the counter instead of zeroing it, e.g. with the 0.5 default a coolTimeCount of 0.4
    /// becomes 0.2.
    /// </summary>
    public virtual void ResetCoolTime() { coolTimeCount *= this.quickClickFireReducePercent; }

    protected virtual void FireWithEffect() { }
}
