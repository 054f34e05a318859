using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Xunit;

namespace Temp.Tests
{
    public class BindingTests
    {
        // The window's bindings must name properties that the code defines; WPF would only
        // trace a missing one and show an empty tree. MainWindow is a WPF type and can't be
        // loaded here, so its properties are read from Temp.dll's metadata.
        [Fact]
        public void WindowBindingsMeetTheCode()
        {
            var xaml = File.ReadAllText(Path.Combine(SourceDirectory(), "..", "..", "src", "MainWindow.xaml"));
            var paths = Regex.Matches(xaml, @"\{Binding (\w+)").Select(m => m.Groups[1].Value).ToList();
            Assert.Equal(new[] { "Children", "IsSelected", "Name", "VariableGroups" }, paths.OrderBy(p => p));

            var properties = PropertiesByType(typeof(ObservableHierarchy).Assembly.Location);
            Assert.Contains("VariableGroups", properties["MainWindow"]);
            Assert.Subset(properties["ObservableHierarchy"], new HashSet<string> { "Children", "Name", "IsSelected" });
        }

        private static Dictionary<string, HashSet<string>> PropertiesByType(string assemblyPath)
        {
            using var pe = new PEReader(File.OpenRead(assemblyPath));
            var metadata = pe.GetMetadataReader();
            return metadata.TypeDefinitions.Select(metadata.GetTypeDefinition).ToDictionary(
                type => metadata.GetString(type.Name),
                type => type.GetProperties().Select(p => metadata.GetString(metadata.GetPropertyDefinition(p).Name)).ToHashSet());
        }

        private static string SourceDirectory([CallerFilePath] string path = "") => Path.GetDirectoryName(path);
    }
}
