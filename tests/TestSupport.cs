using System;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test from a fresh engine and a fresh game state, as a new run of the game.</summary>
public static class Fresh
{
    public static void Start()
    {
        EngineHost.Reset();
        EngineHost.Seed(1);
        Language.Reset(); // before itemDB, whose names follow the language
        foreach (Type t in new[] { typeof(Stuff), typeof(TagMan), typeof(Track), typeof(itemDB) })
            Rerun(t);
        VideoAds.Reset();
        Analytics.events.Clear();
        TagManagerObject.ContainerFile = null;
    }

    // Clears the static fields and runs the static constructor again (reflection's Invoke would not
    // run it a second time; a call does).
    public static void Rerun(Type type)
    {
        foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
        if (type.TypeInitializer == null) return;
        var method = new DynamicMethod("rerun", null, Type.EmptyTypes, type.Module, true);
        ILGenerator il = method.GetILGenerator();
        il.Emit(OpCodes.Call, type.TypeInitializer);
        il.Emit(OpCodes.Ret);
        method.Invoke(null, null);
    }

    public static T Add<T>(string path) where T : Component => WarMap.Path(path).AddComponent<T>();

    public static void Click(GameObject button) => UICamera.Click(button);

    // Adds T at path and gives each UILabel / UISprite field and each unset GameObject field a child
    // of that name, as the scene's Inspector wires them.
    public static T Wired<T>(string path) where T : Component
    {
        T c = Add<T>(path);
        foreach (FieldInfo f in typeof(T).GetFields())
            if (f.FieldType == typeof(UILabel) || f.FieldType == typeof(UISprite))
                f.SetValue(c, WarMap.Child(c.gameObject, f.Name).AddComponent(f.FieldType));
            else if (f.FieldType == typeof(GameObject) && f.GetValue(c) == null)
                f.SetValue(c, WarMap.Child(c.gameObject, f.Name));
        return c;
    }
}
