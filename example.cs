/*
 * A small program that references the TestBase project, runs a compiled squaring lambda, then
 * prints type information and the Name description looked up through Dog.
 */
#:project src/TestBase.csproj
using System.ComponentModel;
using System.Linq.Expressions;
using TestBase;

Expression<Func<int, int>> square = x => x * x;
Console.WriteLine(square.CompileFast()(7));
Console.WriteLine(typeof(Dog).GetTypeInfo());
// Dog.Name declares no Description itself, so any text printed comes from the overridden
// Animal.Name.
Console.WriteLine(typeof(Dog).GetProperty("Name")!.GetCustomAttribute<DescriptionAttribute>()?.Description);

class Animal
{
    [Description("the animal's name")] public virtual string? Name { get; set; }
}

class Dog : Animal
{
    public override string? Name { get; set; }
}
