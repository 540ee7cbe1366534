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
            string folder = Directory.CreateTempSubdirectory().FullName + "/";
            File.WriteAllText(folder + model, "model");
            PublishResult result = new STEPPublish().Publish(folder + model, destination == null ? null : folder + destination);
            Assert.Equal(folder + expected, result.FileName);
            Assert.True(File.Exists(result.FileName));
        }

        [Fact]
        public void RefusesFileThatIsNotPartOrAssembly()
        {
            Assert.Equal(1, new STEPPublish().Publish("drawing.dwg", null).ErrorCode);
        }
    }
}
