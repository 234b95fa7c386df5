// The scenes that the game's scripts load, built as the engine would load them from their scene
// files (which are not part of these sources): each script on its own shown object, each public
// field that a scene fills given a blank placeholder named after it, hidden, and the objects the
// scripts find or fetch from the scene.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>Loads a scene as a script would and runs its first frame.</summary>
    public static void Load(string name)
    {
        Engine.Builder = Build;
        SceneManager.LoadScene(name);
        Engine.Run(Engine.FrameTime);
    }

    public static void Build(string name)
    {
        switch (name)
        {
            case "gerrage":
                Place<Garage>();
                Place<gerrage>();
                Place<gerragecontrol>();
                break;
            case "levelselection":
                var menu = Place<levelselection>();
                var video = Place<RewardedVideo>();
                // The rewards update the menu's own energy and Score labels.
                video.scoretxt = Place<admobon>().refilltext = menu.refilltext;
                video.money = menu.score;
                menu.scroller.horizontalScrollbar = new GameObject("scrollbar").AddComponent<Scrollbar>();
                // The level buttons, their stars and open-state graphics are on the level panel.
                for (int i = 0; i < 30; i++)
                {
                    string mode = (i / 10 + 1) * 10 + "";
                    menu.stars[i].tag = menu.star2[i].tag = menu.star3[i].tag = mode + "star";
                    menu.Levellocks[i].tag = mode + "level";
                    foreach (var shown in new[] { menu.Levels[i].gameObject, menu.stars[i], menu.star2[i], menu.star3[i], menu.Levellocks[i] })
                        shown.transform.parent = menu.levelselectionpanel.transform;
                }
                new GameObject("NewPanel").tag = "NewPanel";
                break;
            case "FPS Prefab Sandbox":
                var stage = Place<gamemanag>();
                Place<timecontrol>().gameObject.tag = "Timer";
                Place<LeaderboardManager>();
                stage.player.AddComponent<InputControl>();
                stage.player.AddComponent<FPSPlayer>();
                stage.fpsweapon.AddComponent<PlayerWeapons>();
                stage.levelcompletePanel.AddComponent<Animator>().enabled = false;
                stage.star1[0].AddComponent<AudioSource>().enabled = false;
                // The health bar starts full.
                stage.health1.value = 500;
                var enemy = new GameObject("SoldierBadNPCColliders");
                enemy.AddComponent<CharacterDamage>();
                var hitbox = new GameObject("hitbox") { tag = "abc" };
                hitbox.AddComponent<Collider>();
                hitbox.transform.parent = enemy.transform;
                var bullet = Place<collisionn>();
                bullet.camee.AddComponent<ActionCamMover>();
                foreach (var shot in new[] { bullet.firstbullet, bullet.secondbullet, bullet.last })
                {
                    shot.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                    shot.transform.parent = bullet.transform;
                }
                break;
        }
    }

    /// <summary>The physics of the last shot: the bullet-cam bullet's trigger meets the enemy collider tagged "abc".</summary>
    public static bool Hit()
    {
        var bullet = Engine.Behaviours.OfType<collisionn>().FirstOrDefault();
        var target = GameObject.FindGameObjectWithTag("abc");
        if (bullet == null || target == null)
            return false;
        Engine.Touch(bullet.gameObject, target.GetComponent<Collider>());
        return true;
    }

    static T Place<T>() where T : MonoBehaviour
    {
        var script = new GameObject(typeof(T).Name).AddComponent<T>();
        foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            var type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
            if (type != typeof(GameObject) && type != typeof(Material) && !typeof(Component).IsAssignableFrom(type))
                continue;
            if (!field.FieldType.IsArray)
            {
                field.SetValue(script, Blank(field.Name, type));
                continue;
            }
            var entries = Array.CreateInstance(type, Entries(field.Name));
            for (int i = 0; i < entries.Length; i++)
                entries.SetValue(Blank(field.Name + "[" + i + "]", type), i);
            field.SetValue(script, entries);
        }
        return script;
    }

    /// <summary>Enough entries for every index that the scripts use.</summary>
    static int Entries(string field)
    {
        switch (field)
        {
            case "soldiers": return 147;
            case "Levels": case "Levellocks": case "stars": case "star2": case "star3": case "leveltext": return 30;
            case "Cars": return 5;
            case "LockImage": return 4;
            case "SelectBtn": case "Unlockbtn": return 2;
            default: return 3;
        }
    }

    static object Blank(string name, Type type)
    {
        if (type == typeof(Material))
            return new Material { name = name };
        var blank = new GameObject(name);
        blank.SetActive(false);
        if (type == typeof(GameObject))
            return blank;
        var component = blank.AddComponent(type);
        // Buttons start locked; the scripts unlock them.
        if (component is Button button)
            button.interactable = false;
        return component;
    }
}
