namespace Phoenix.Speech;

using System;
using System.IO;
using System.Linq;
using System.Reflection;

public static class Program
{
    public static void Main()
    {
        Run(Console.In, Console.Out, new Player());
    }

    /// <summary>
    /// Reads commands until the end of input: "Volume N" and "Speed N" set the player's
    /// properties, and a line that begins with the name of a [Command] method calls it with the
    /// rest of the line. Errors are printed and the session goes on.
    /// </summary>
    public static void Run(TextReader input, TextWriter output, Player player)
    {
        string line;
        while ((line = input.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0) continue;
            int space = line.IndexOf(' ');
            string name = space < 0 ? line : line.Substring(0, space);
            string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            try
            {
                if (name.Equals("Volume", StringComparison.OrdinalIgnoreCase))
                    player.Volume = int.Parse(rest);
                else if (name.Equals("Speed", StringComparison.OrdinalIgnoreCase))
                    player.Speed = int.Parse(rest);
                else
                {
                    MethodInfo command = typeof(Player).GetMethods()
                        .FirstOrDefault(m => m.GetCustomAttribute<CommandAttribute>() != null && m.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
                    if (command == null)
                    {
                        output.WriteLine("Comando sconosciuto: " + name);
                        continue;
                    }
                    command.Invoke(player, new object[] { rest });
                }
                output.WriteLine("OK");
            }
            catch (Exception e)
            {
                string message = (e is TargetInvocationException ? e.InnerException : e).Message;
                output.WriteLine("Errore: " + message.Replace(Environment.NewLine, " "));
            }
        }
    }
}
