using System.IO;
using DWFGenerator.InventorPublish;
using Xunit;

namespace Tests
{
    public class STEPPublishTests
    {
        [Theory]
        [InlineData("part.ipt", null, "part.ipt.stp")]
        [InlineData("assembly.iam", "out.stp", "out.stp")]
        public void PublishesModelToSTEP(string model, string destination, string expected)
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            string modelPath = Path.Combine(folder, model);
            File.WriteAllText(modelPath, "model");
            PublishResult result = new STEPPublish().Publish(modelPath, destination == null ? null : Path.Combine(folder, destination));
            Assert.Equal(0, result.ErrorCode);
            Assert.Equal(Path.Combine(folder, expected), result.FileName);
            Assert.True(File.Exists(result.FileName));
        }

        [Fact]
        public void RefusesFileThatIsNotPartOrAssembly()
        {
            Assert.Equal(1, new STEPPublish().Publish("drawing.dwg", null).ErrorCode);
        }
    }
}
