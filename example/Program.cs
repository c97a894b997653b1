/*
 * Builds a weapon manager with two hand transforms and guns parented under it, then runs one
 * command per input line until end of input. After each line, even one that no case matches, it
 * prints every gun's index, parent, active flag, layer, particle state and offsets.
 */
using System;
using UnityEngine;

var manage = new GameObject("WeaponManage").AddComponent<WeaponManage>();
manage.playerLeftHand = new GameObject("LeftHand").transform;
manage.playerRightHand = new GameObject("RightHand").transform;
// Names come from the arguments, or GunL and GunR when none are given.
var guns = Array.ConvertAll(args.Length > 0 ? args : ["GunL", "GunR"], name =>
{
    var gun = new GameObject(name).AddComponent<Gun>();
    gun.weaponPointParticle = gun.gameObject.AddComponent<ParticleSystem>();
    gun.transform.parent = manage.transform;
    return gun;
});

while (Console.ReadLine() is { } line)
{
    var words = line.Split(' ');
    switch (words[0])
    {
        case "setdata": manage.SetData(int.Parse(words[1])); break;
        case "show": manage.SetPlayerWeapon(); break;
        case "fire": Console.WriteLine(manage.Fire()); break;
        case "stop": manage.StopFire(); break;
        case "reset": manage.ResetAllCoolTime(); break;
        case "face": manage.ChangePlayerFace(Enum.Parse<FaceDirection>(words[1])); break;
        case "layer": manage.SetWeaponLayer(int.Parse(words[1])); break;
        case "recycle": manage.RecycleAllWeapon(); break;
        case "wait":
            // Simulates one frame: each gun's Update subtracts this value from its cool time
            // count.
            Time.deltaTime = float.Parse(words[1]);
            Array.ForEach(guns, gun => gun.gameObject.SendMessage("Update"));
            break;
    }
    foreach (var gun in guns)
    {
        Console.WriteLine($"{gun.name} {gun.weaponIndex} {gun.transform.parent.name} {gun.gameObject.activeSelf} {gun.gameObject.layer} {gun.weaponPointParticle.isPlaying} {gun.firePos.x} {gun.bulletShellPos.x} {gun.bulletShellPos.y}");
    }
}
