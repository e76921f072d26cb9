using System;
using System.IO;
using Xunit;
using Mix.Tool.Graphics;

namespace Mix.Tool.Tests
{
  public class WrapperTests
  {
    const string ModelFile = @"; FBX 7.4.0 project file
FBXHeaderExtension:  {
	FBXHeaderVersion: 1003
	FBXVersion: 7400
}
Objects:  {
	Geometry: 1001, ""Geometry::Body"", ""Mesh"" {
		Vertices: *24 {
			a: -1,-2,-3,1,-2,-3,1,2,-3,-1,2,-3,-1,-2,3,1,-2,3,1,2,3,-1,2,3
		}
	}
	Model: 2001, ""Model::Body"", ""Mesh"" {
		Version: 232
	}
	Model: 2002, ""Model::Hips"", ""LimbNode"" {
	}
	Model: 2003, ""Model::Spine"", ""LimbNode"" {
	}
	Material: 3001, ""Material::Skin"", """" {
		Properties70:  {
			P: ""DiffuseColor"", ""Color"", """", ""A"",0.8,0.5,0.25
		}
	}
}
Connections:  {
	C: ""OO"",2001,0
	C: ""OO"",2002,0
	C: ""OO"",2003,2002
	C: ""OO"",1001,2001
	C: ""OO"",3001,2001
}
";

    [Fact]
    public void Smoke()
    {
      string dir = Path.Combine(Path.GetTempPath(), "wrap" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      string file = Path.Combine(dir, "tiny.fbx");
      File.WriteAllText(file, ModelFile);
      using (Engine engine = new Engine(60))
      {
        ObjectModel model = new ObjectModel();
        ObjectModel.ImportConfig config = new ObjectModel.ImportConfig();
        config.FilePath = file;
        model.Import(config);
        Assert.True(model.ImportFinalize());
        Assert.Equal("RootNode", model.RootNode.Name);
        Assert.Equal(2, model.RootNode.Childs.Count);
        Assert.Equal("Body", model.RootNode.Childs[0].Name);
        Assert.Equal("Spine", model.RootNode.Childs[1].Childs[0].Name);
        Assert.Equal(1, model.MaterialSlots.Count);
        Assert.Equal("Skin", model.MaterialSlots[0].Name);
        Assert.Equal(1, model.BoundingBoxes.Count);
        Console.WriteLine(model.BoundingBoxes[0].HalfExtents + " / " + model.BoundingBoxes[0].Position + " / " + model.BoundingBoxes[0].DegreeRotation);
        model.Dispose();
      }
    }
  }
}
