/*
 * xUnit tests of WeaponManage on the stub engine. Each test gets its own manager with two hand
 * transforms and guns GunL and GunR parented under it, and simulates frames by setting
 * Time.deltaTime and sending Update.
 */
using UnityEngine;
using Xunit;

public class WeaponManageTests
{
    private readonly WeaponManage manage = new GameObject("WeaponManage").AddComponent<WeaponManage>();
    private readonly Gun left, right;

    public WeaponManageTests()
    {
        manage.playerLeftHand = new GameObject("LeftHand").transform;
        manage.playerRightHand = new GameObject("RightHand").transform;
        left = AddGun("GunL");
        right = AddGun("GunR");
    }

    private Gun AddGun(string name)
    {
        var gun = new GameObject(name).AddComponent<Gun>();
        gun.weaponPointParticle = gun.gameObject.AddComponent<ParticleSystem>();
        gun.transform.parent = manage.transform;
        return gun;
    }

    /// <summary>
    /// Returns true only when both guns' particles are playing after a StopFire, one simulated
    /// frame of the given length and one Fire.
    /// </summary>
    private bool FiresAfter(float seconds)
    {
        manage.StopFire();
        Time.deltaTime = seconds;
        left.gameObject.SendMessage("Update");
        right.gameObject.SendMessage("Update");
        manage.Fire();
        return left.weaponPointParticle.isPlaying && right.weaponPointParticle.isPlaying;
    }

    [Fact]
    public void SetDataPutsWeaponsInTheHandsTheirNamesPick()
    {
        manage.SetData(1);
        Assert.Same(manage.playerLeftHand, left.transform.parent);
        Assert.Same(manage.playerRightHand, right.transform.parent);
        // The right gun is expected to get index 1 and shell offset (3, 4.3) and to be inactive
        // right after SetData.
        Assert.Equal((1, 3f, 4.3f, false), (right.weaponIndex, right.bulletShellPos.x, right.bulletShellPos.y, right.gameObject.activeSelf));
    }

    [Fact]
    public void FireWaitsForTheCoolTime()
    {
        manage.SetData(1);
        left.isCanHoldToFire = false;
        Assert.False(manage.Fire());
        // The asserts expect the count to reach exactly 0 only after both 0.25 waits, matching row
        // 1's 0.5 s cool time; Gun.Fire refuses only counts above zero.
        Assert.False(FiresAfter(0.25f));
        Assert.True(FiresAfter(0.25f));
    }

    [Fact]
    public void ResetAllCoolTimeScalesTheTimeLeft()
    {
        manage.SetData(2);
        manage.Fire();
        manage.ResetAllCoolTime();
        // Row 2's cool time is 1 s, yet a fire is expected after only 0.2 s once ResetAllCoolTime
        // has run.
        Assert.True(FiresAfter(0.2f));
    }

    [Fact]
    public void ChangePlayerFaceMirrorsTheShellOffset()
    {
        manage.SetData(1);
        manage.ChangePlayerFace(FaceDirection.Left);
        manage.ChangePlayerFace(FaceDirection.Left);
        Assert.Equal(-2, left.bulletShellPos.x);
        manage.ChangePlayerFace(FaceDirection.Right);
        Assert.Equal(2, left.bulletShellPos.x);
    }

    [Fact]
    public void RecycleHidesUntilSetPlayerWeaponShows()
    {
        manage.SetData(1);
        manage.SetPlayerWeapon();
        manage.Fire();
        manage.RecycleAllWeapon();
        Assert.False(left.gameObject.activeSelf || left.weaponPointParticle.isPlaying);
        manage.SetPlayerWeapon();
        manage.SetWeaponLayer(8);
        Assert.Equal((true, 8), (right.gameObject.activeSelf, right.gameObject.layer));
    }
}
