// Stand-in for Renew.exe, the program RenewMe updates; not part of this project.
class Renew
{
    static void Main()
    {
        System.Console.WriteLine("Renew started");
    }
}
