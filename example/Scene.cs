// Does the Unity editor's part: builds the game's scene, wired the way the scripts in src/ expect it.
// Art and sound are blank placeholders that carry only a name.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    // Registers the builder as level 0 and opens it, as the engine does when the game starts.
    public static void Open()
    {
        // The builder becomes the only level, so any LoadLevel(0) rebuilds the whole scene from
        // Build.
        Engine.levels = new List<Action> { Build };
        // LoadLevel clears the objects and pending waits before building, so each Open gives new
        // objects; the Time and Input statics are left as they were.
        Application.LoadLevel(0);
    }

    static GameObject Make(string name, string tag = "Untagged", bool shown = true, GameObject parent = null)
    {
        var made = new GameObject(name) { tag = tag, activeSelf = shown };
        // The parent is set while localPosition is still zero, so a later position assignment is
        // stored relative to that parent.
        made.transform.parent = parent?.transform;
        return made;
    }

    // A physical object: its collider lets it take part in contacts.
    static GameObject Body(string name, string tag, bool shown = true, GameObject parent = null)
    {
        var body = Make(name, tag, shown, parent);
        body.AddComponent<Collider2D>();
        return body;
    }

    static Text Label(string name, GameObject screen) => Make(name, parent: screen).AddComponent<Text>();

    /// <summary>
    /// Each asset is a bare object carrying only its name, in argument order; for example sesler[0]
    /// is named start and sesler[7] coin.
    /// </summary>
    static T[] Named<T>(params string[] names) where T : UnityEngine.Object, new() => names.Select(n => new T { name = n }).ToArray();

    public static void Build()
    {
        // In death's order; the same objects fill the player's slots, the row's dgobjeler and death's objelerr.
        var pickups = new[] { "coin", "coin2", "goldbars", "ghost", "duvar", "kot", "kot2" }.Select(n => Body(n, n, false)).ToArray();
        string[] slotNames = { null, null, "ghost", "ghostbutton", "goldbars", "gameover", "coin", "coin2", null, null,
            "pausebutton", "playbutton", null, null, null, "pausepanel", "startbutton", "title", "rulesbutton", "hud",
            "controls", "kot", "kot2", "rules", "rulesback" };
        // Slots keep their index: a null becomes a hidden placeholder slotN, a pickup name reuses
        // that pickup, and any other name gets a new object shown only in slots 16 to 18; slot 2
        // is the ghost pickup, slot 3 a new hidden ghostbutton, slot 16 a shown startbutton.
        var objeler = slotNames.Select((n, i) => n == null ? Make("slot" + i, shown: false)
            : pickups.FirstOrDefault(p => p.name == n) ?? Make(n, shown: i >= 16 && i <= 18)).ToArray();

        var player = Make("player");
        player.transform.position = new Vector3(0, -5.22f, 0);
        var controller = player.AddComponent<PlayerController>();
        player.AddComponent<Bird>().birdSpeed = 2;
        player.AddComponent<gecisicin>();
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "player" };
        player.AddComponent<AudioSource>();
        player.AddComponent<CircleCollider2D>();
        controller.speed = 3;
        controller.objeler = objeler;
        controller.sesler = Named<AudioClip>("start", "ghost", "gameover", "goldbars", "duvar", "kot", "ghostover", "coin");
        controller.sprites = Named<Sprite>("tier0", "tier1", "tier2", "tier3", "tier4", "tier5", "tier6");
        // The gold, score and best labels hang under slot 19 (hud) or slot 5 (gameover), so each
        // is shown only while its parent is.
        controller.goldText = Label("goldText", objeler[19]);
        controller.goldUpperText = Label("goldUpperText", objeler[5]);

        var row = Make("row");
        row.transform.position = new Vector3(0, -8, 0);
        row.AddComponent<AudioSource>();
        Body("gate", "gecis", parent: row);
        // Gate and block are the row's children, so they move with it; the block sits two units
        // right of the row's origin.
        Body("block", "bitir", parent: row).transform.localPosition = new Vector3(2, 0, 0);
        var rows = row.AddComponent<engller>();
        rows.engelHizi = 1;
        rows.dgobjeler = pickups;
        rows.engelobjeler = new GameObject[0];
        // Six hidden backgrounds bg0 to bg5, matched by index with the six clips music0 to music5
        // below.
        rows.bgler = Enumerable.Range(0, 6).Select(i => Make("bg" + i, shown: false)).ToArray();
        rows.seslerr = Named<AudioClip>("music0", "music1", "music2", "music3", "music4", "music5");
        rows.scoreyazi = Label("scoreyazi", objeler[19]);
        rows.bestscoreyazi = Label("bestscoreyazi", objeler[19]);
        rows.rscoreyazi = Label("rscoreyazi", objeler[5]);
        rows.rbest = Label("rbest", objeler[5]);

        // death gets the same pickups array instance as the row's dgobjeler.
        Body("death", "Untagged").AddComponent<death>().objelerr = pickups;
        // These are plain tagged bodies with no scripts; their collider is what lets Hit and Touch
        // reach them.
        Body("sagadeg", "sagadeg");
        Body("soladeg", "soladeg");
        Body("altadeg", "altadeg");
        Body("at", "at");
        Make("back").AddComponent<StartAppBackPlugin>();
        Make("road").AddComponent<Road>();
        Make("obstacles").AddComponent<tumengeller>();
    }
}
