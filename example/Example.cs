/*
 * Registers a GameObject under a resource path, then prints the names of objects the factory
 * builds from that path by plain, unique and destroy-and-replace creation.
 */
#:project ../src/UnityLibs.csproj
using UnityEngine;
using UnityLibs;

Resources.prefabs["Prefabs/Enemy"] = new GameObject("Enemy");

System.Console.WriteLine("create: " + PrefabFactory.create("Prefabs/Enemy", "Boss").name);
System.Console.WriteLine("createUnique: " + PrefabFactory.createUnique("Prefabs/Enemy").name);
System.Console.WriteLine("createUniqueWithDestroy: " + PrefabFactory.createUniqueWithDestroy("Prefabs/Enemy").name);
