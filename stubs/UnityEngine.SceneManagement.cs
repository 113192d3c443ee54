// A stand-in for Unity's scene manager and UI text.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public record struct Scene(int buildIndex, string name);

    public static class SceneManager
    {
        public static (string name, Func<GameObject[]> build)[] buildList;
        public static List<GameObject> roots;
        static int active;

        public static Scene GetActiveScene() => new(active, buildList[active].name);
        public static void LoadScene(string sceneName) => LoadScene(Array.FindIndex(buildList, s => s.name == sceneName));
        /// <summary>
        /// Loads at once by replacing roots, unlike Unity, which loads next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => roots = [.. buildList[active = sceneBuildIndex].build()];
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
