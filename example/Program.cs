using System;
using s11Editor.PersonEditor;
using s11Editor.ResourceEditor;

namespace s11Editor.Example
{
    /// <summary>
    /// Uses the library alone: prints the valid persons of a person data file, and the ID, type
    /// and length of each entry of a resource file.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: s11EditorExample.exe PERSON_FILE RESOURCE_FILE");
                return 2;
            }

            s11PersonFile persons = new s11PersonFile(args[0], null);
            s11Person[] all = persons.GetPersonInDirectory(0);
            if (all.Length == 0)
            {
                Console.Error.WriteLine(args[0] + ": not a person data file");
                return 1;
            }
            foreach (s11Person person in all)
            {
                if (person.Valid)
                    Console.WriteLine(person.Name);
            }

            s11ResourceFile resources = new s11ResourceFile(args[1], 0, int.MaxValue, null);
            foreach (s11Resource resource in resources.ResourceList)
            {
                Console.WriteLine(resource.ID + "\t" + resource.Type + "\t" + resource.Length);
            }
            return 0;
        }
    }
}
