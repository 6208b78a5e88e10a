/*
 * Checks PrefabFactory against the stub engine. Plain creation sets the name, parent, scale and
 * active state. The unique variants either reuse the copy already in the scene or destroy it and
 * make a new one. The prefab table and the scene list are static and shared by every test, so each
 * test uses its own path and prefab name.
 */
using UnityEngine;
using UnityLibs;
using Xunit;

public class PrefabFactoryTests
{
    [Fact]
    public void CreateNamesParentsScalesAndSetsActive()
    {
        var prefab = new GameObject("Enemy") { transform = { localScale = new Vector3(2, 2, 2) } };
        var parent = new GameObject("Parent");

        var item = PrefabFactory.create(prefab, "Boss", parent, false);
        Assert.Equal("Boss", item.name);
        Assert.Same(parent.transform, item.transform.parent);
        // The prefab's scale of (2, 2, 2) does not carry over, so the copy comes back at (1, 1,
        // 1).
        Assert.Equal(Vector3.one, item.transform.localScale);
        Assert.False(item.activeSelf);

        item = PrefabFactory.create(prefab);
        // With only the prefab given, the copy keeps the prefab's name instead of the stub's
        // "Enemy(Clone)", has no parent and stays active.
        Assert.Equal("Enemy", item.name);
        Assert.Null(item.transform.parent);
        Assert.True(item.activeSelf);
    }

    [Fact]
    public void CreateFromPathCopiesTheStoredPrefab()
    {
        Resources.prefabs["Prefabs/Coin"] = new GameObject("Coin");

        Assert.Equal("Coin", PrefabFactory.create("Prefabs/Coin").name);
    }

    [Fact]
    public void CreateUniqueReturnsTheCopyInTheScene()
    {
        var prefab = new GameObject("Player");
        Resources.prefabs["Prefabs/Player"] = prefab;

        var first = PrefabFactory.createUnique(prefab);
        // The path resolves to the same prefab object, so this call finds the copy made above.
        Assert.Same(first, PrefabFactory.createUnique("Prefabs/Player"));

        var shop = new GameObject("Shop");
        var hidden = PrefabFactory.createUnique(shop, null, false);
        // An inactive copy is still found, so the search for an existing copy includes inactive
        // objects.
        Assert.Same(hidden, PrefabFactory.createUnique(shop, null, false));
    }

    [Fact]
    public void CreateUniqueWithDestroyReplacesTheCopyInTheScene()
    {
        var prefab = new GameObject("Hud");
        Resources.prefabs["Prefabs/Hud"] = prefab;

        var first = PrefabFactory.createUniqueWithDestroy("Prefabs/Hud");
        Assert.NotSame(first, PrefabFactory.createUniqueWithDestroy(prefab, null, false));

        var last = PrefabFactory.createUniqueWithDestroy(prefab);
        // Each call destroyed the previous copy, so exactly one object named Hud remains in the
        // shared scene list.
        Assert.Same(last, Assert.Single(Object.FindObjectsOfType<GameObject>(true), o => o.name == "Hud"));
    }
}
