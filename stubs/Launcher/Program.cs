// The launcher's command line: starts the app as the home screen or another app does, prints what
// the app shows, and, once the app's first page is shown, takes a few commands on standard input
// until it ends.
//
//   dotnet run --project stubs/Launcher -- [--action ACTION] [--data URI] [--extra KEY=VALUE]...
//
// Commands: page (the page on top), back (the back button), alerts (the pending alerts),
// answer TEXT (answers the oldest pending alert or sheet with a button's text).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Launcher
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string action = null, data = null;
            var extras = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--action": action = args[i + 1]; break;
                    case "--data": data = args[i + 1]; break;
                    case "--extra":
                        var kv = args[i + 1].Split('=', 2);
                        extras[kv[0]] = kv.Length > 1 ? kv[1] : string.Empty;
                        break;
                    default:
                        Console.Error.WriteLine("usage: Launcher [--action ACTION] [--data URI] [--extra KEY=VALUE]...");
                        return 2;
                }
            }

            SystemUi.ToastShown += text => Console.WriteLine("[toast] " + text);
            SystemUi.DialogShown += dialog => Console.WriteLine($"[dialog] {dialog.Title}: {dialog.Message}");
            PlatformDialogs.Shown += (page, a) => Console.WriteLine("[alert] " + Describe(a));
            ActivityThread.ActivityCreated += activity => Console.WriteLine("[activity] " + activity.GetType().Name);
            ActivityThread.ActivityResult += (activity, result, intent) =>
                Console.WriteLine($"[result] {activity.GetType().Name} {result} {intent?.Data} {string.Join(" ", intent?.Extras.Select(e => $"{e.Key}={e.Value}") ?? new string[0])}");

            AppLauncher.Start(AppLauncher.CreateIntent(action, data, extras));

            // Commands are read once the app's first page is shown (or the app has left), as a
            // user types only after seeing the screen.
            Page shown = null;
            while (shown == null && ActivityThread.Activities.Count > 0)
            {
                Thread.Sleep(50);
                ActivityThread.Invoke(() => shown = CurrentPage());
            }

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var command = line.Trim();
                ActivityThread.Invoke(() => Run(command));
                ActivityThread.WaitForIdle();
            }

            AppLauncher.Stop();
            return 0;
        }

        private static void Run(string command)
        {
            if (command == "page")
                Console.WriteLine("[page] " + CurrentPage()?.GetType().Name + " " + CurrentPage()?.Title);
            else if (command == "back")
                ActivityThread.Current?.OnBackPressed();
            else if (command == "alerts")
                foreach (var a in PlatformDialogs.Pending)
                    Console.WriteLine("[alert] " + Describe(a));
            else if (command.StartsWith("answer "))
                Answer(command.Substring("answer ".Length));
            else if (command.Length > 0)
                Console.WriteLine("unknown command: " + command);
        }

        private static Page CurrentPage()
        {
            Page page = Xamarin.Forms.Application.Current?.MainPage;
            while (true)
            {
                if (page is MasterDetailPage md) page = md.Detail;
                else if (page is NavigationPage nav) page = nav.CurrentPage;
                else return page;
            }
        }

        private static void Answer(string text)
        {
            switch (PlatformDialogs.Pending.FirstOrDefault())
            {
                case AlertArguments a: a.SetResult(text == a.Accept); break;
                case ActionSheetArguments s: s.SetResult(text); break;
                case PromptArguments p: p.SetResult(text); break;
            }
        }

        private static string Describe(object args) => args switch
        {
            AlertArguments a => $"{a.Title}: {a.Message} [{a.Accept}/{a.Cancel}]",
            ActionSheetArguments s => $"{s.Title}: {string.Join(" | ", s.Buttons)} [{s.Cancel}]",
            PromptArguments p => $"{p.Title}: {p.Message}",
            _ => args?.ToString(),
        };
    }
}
