// Stand-in for the product desktop: the outside design program that each system edits. It keeps
// a design in a small XML desktop project (product, design, design type, bodies, materials and
// results) and answers the add-in the way the desktop does:
//   ProductDesktop retrieve <desktop project> <provider type> <retrieve block file>
//     writes what the provider exports where the block says and prints the XML the provider reads;
//   ProductDesktop import <desktop project> <block file>
//     records a block handed on from an upstream system in the desktop project.
// A non-zero exit, with the reason on standard error, is a failure.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ProductDesktop
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            try
            {
                XDocument project = XDocument.Load(args[1]);
                XElement design = project.Root;
                if (args[0] == "import" && args.Length == 3)
                {
                    design.Add(new XElement("Imported", XElement.Load(args[2])));
                    project.Save(args[1]);
                    return 0;
                }
                if (args[0] == "retrieve" && args.Length == 4)
                {
                    XElement answer = Retrieve(design, args[2], XElement.Load(args[3]));
                    if (answer != null)
                        Console.WriteLine(answer);
                    return 0;
                }
                Console.Error.WriteLine("usage: ProductDesktop retrieve <project> <provider type> <block> | import <project> <block>");
                return 2;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }

        private static XElement Retrieve(XElement design, string providerType, XElement block)
        {
            string name = (string)design.Attribute("Design");
            switch (providerType)
            {
                case "PrirezaGeometryManagerDataObject":
                {
                    string folder = Folder(block, "ResultsFolder");
                    string acis = Write(folder, name + ".sat", design.Elements("Body"));
                    string metadata = Write(folder, name + ".meta.xml", new XElement("Metadata", design.Attributes(), design.Elements("Body")));
                    string geometry = Write(folder, name + ".pgeom", design.Elements("Body"), design.Elements("Material"));
                    return new XElement("PrirezaGeometryManagerData", new XAttribute("AcisFilePath", acis),
                        new XAttribute("MetadataFilePath", metadata), new XAttribute("PrirezaGeometryFilePath", geometry));
                }
                case "PrirezaCADObject":
                {
                    string wrapper = Write(Folder(block, "ResultsFolder"), name + ".cadwrapper.xml", new XElement("CADWrapper", design.Attributes(), design.Elements("Body")));
                    return new XElement("PrirezaCADWrapperData", new XAttribute("CADWrapperFilePath", wrapper),
                        new XAttribute("ProductName", (string)design.Attribute("Product")), new XAttribute("DesignType", (string)design.Attribute("DesignType")));
                }
                case "MatML31":
                {
                    string target = (string)block.Attribute("MatMLTargetPath");
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    new XElement("MatML_Doc", design.Elements("Material")).Save(target);
                    return null;
                }
                case "PrirezaHeatLossDataObject":
                case "PrirezaForceDataObject":
                case "PrirezaForceAndMomentDataObject":
                {
                    string quantity = providerType.Substring("Prireza".Length, providerType.Length - "PrirezaDataObject".Length);
                    string folder = Folder(block, "SingleDPResultsFolder");
                    string results = Write(folder, name + "." + quantity + ".xml", new XElement("Results",
                        design.Elements("Result").Where(r => (string)r.Attribute("Quantity") == quantity)));
                    return new XElement("RetrieveResults", new XAttribute("SingleDPResultsFolder", folder),
                        new XElement("PRIREZA_COUPLING", new XAttribute("product", (string)design.Attribute("Product")),
                            new XAttribute("design", name), new XAttribute("quantity", quantity), new XAttribute("file", results)));
                }
                default:
                    throw new ArgumentException("No export for provider type " + providerType);
            }
        }

        private static string Folder(XElement block, string attribute)
        {
            string folder = (string)block.Attribute(attribute);
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static string Write(string folder, string fileName, params object[] content)
        {
            string path = Path.Combine(folder, fileName);
            new XElement("Export", content).Save(path);
            return path;
        }
    }
}
