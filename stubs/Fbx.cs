// Stand-in for the FBX SDK (fbxsdk_2015_1): the types the engine code names and the calls it
// makes, and a scene importer that reads an FBX file (binary 7.x node records or ASCII) far enough
// to give the scene's node tree: the models with their names and parent links under "RootNode",
// each model's kind (mesh, skeleton or other), a mesh's vertex positions and the materials put on
// it (name, diffuse colour and diffuse texture file), a skeleton's skin (the positions of the mesh
// vertices its clusters weight), and the animation stacks (name, time span, and the nodes their
// base layer animates; curve keys are not read).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Text;

namespace fbxsdk_2015_1
{
    /// <summary>
    /// FbxImportScene indexes the file's Objects records by id and turns each Connections "C"
    /// record into a parent-to-children link. FbxMakeNode then recurses from id 0 through the
    /// linked Model records, filling FbxNode blocks with vertex positions, materials and children,
    /// and FbxMakeStack hangs the animation stacks on the root. Every block comes zeroed from
    /// FbxAlloc, and FbxDestroyScene frees them node by node. Unlike the SDK, nodes carry no local
    /// transforms, normals, UVs or polygon indices, and a stack keeps only the ids of the models
    /// its layer animates, not its curves.
    /// </summary>
    public unsafe struct FbxNode
    {
        public long Id;
        public int ChildCount;
        public FbxNode** Children;
        public char* Name;
        // 0 other, 1 skeleton, 2 mesh (the engine's Node.ATTRIBUTE values).
        public int Attribute;
        // A mesh's vertices; a skeleton's: the mesh vertices its skin clusters weight.
        public int VertexCount;
        public float* Vertices;
        public int MaterialCount;
        public FbxSurfaceMaterial** Materials;
        // The scene's animation stacks (on the root node only).
        public int StackCount;
        public FbxAnimStack** Stacks;
    }
    // An animation stack: its name, its time span (FBX ticks) and its base layer.
    public unsafe struct FbxAnimStack
    {
        public char* Name;
        public long Start, Stop;
        public FbxAnimLayer* Layer;
    }
    public unsafe struct FbxSurfaceMaterial
    {
        public char* Name;
        public float R, G, B, A;
        public char* TextureFileName;
    }
    // The ids of the models the layer's curve nodes animate.
    public unsafe struct FbxAnimLayer
    {
        public int NodeCount;
        public long* NodeIds;
    }
    public struct FbxTime
    {
        public enum EMode { }
    }
    public struct FbxVector2 { }
    public struct FbxVector4 { }
    public struct FbxLayerElementArray { }
    public struct ce { }
    public struct cf { }
    public struct ch { }
    public struct ck { }
    public struct cl { }
    public struct cm { }
    public struct cn { }
    public struct co { }

    // One node record of the file: its name, its properties (numbers, strings, arrays) and the
    // records nested in it.
    internal class FbxRecord
    {
        public string Name;
        public List<object> Properties = new List<object>();
        public List<FbxRecord> Children = new List<FbxRecord>();

        public FbxRecord Child(string name)
        {
            return Children.Find(c => c.Name == name);
        }

        // The numbers of an array property, written as one binary array or, in ASCII, as
        // "*count { a: ... }".
        public double[] Numbers()
        {
            if (Properties.Count > 0 && Properties[0] is double[])
            {
                return (double[])Properties[0];
            }
            FbxRecord a = Child("a");
            List<double> values = new List<double>();
            foreach (object p in (a ?? this).Properties)
            {
                if (p is double || p is long) values.Add(Convert.ToDouble(p));
            }
            return values.ToArray();
        }

        public static List<FbxRecord> Read(string path)
        {
            byte[] bytes = File.ReadAllBytes(path);
            byte[] magic = Encoding.ASCII.GetBytes("Kaydara FBX Binary  ");
            bool binary = bytes.Length > 27;
            for (int i = 0; binary && i < magic.Length; i++)
            {
                binary = bytes[i] == magic[i];
            }
            return binary ? ReadBinary(bytes) : new AsciiReader(Encoding.UTF8.GetString(bytes)).Records();
        }

        // ---- binary: after the 27-byte header, records of (end offset, property count, property
        // bytes, name length, name, properties, nested records); offsets are 8 bytes from 7500 on.

        static List<FbxRecord> ReadBinary(byte[] bytes)
        {
            BinaryReader reader = new BinaryReader(new MemoryStream(bytes));
            reader.BaseStream.Position = 23;
            bool wide = reader.ReadUInt32() >= 7500;
            List<FbxRecord> records = new List<FbxRecord>();
            FbxRecord record;
            while (reader.BaseStream.Position < bytes.Length && (record = ReadRecord(reader, wide)) != null)
            {
                records.Add(record);
            }
            return records;
        }

        static FbxRecord ReadRecord(BinaryReader reader, bool wide)
        {
            long end = wide ? (long)reader.ReadUInt64() : reader.ReadUInt32();
            long count = wide ? (long)reader.ReadUInt64() : reader.ReadUInt32();
            if (wide) reader.ReadUInt64(); else reader.ReadUInt32();
            int nameLength = reader.ReadByte();
            if (end == 0)
            {
                return null;
            }
            FbxRecord record = new FbxRecord { Name = Encoding.ASCII.GetString(reader.ReadBytes(nameLength)) };
            for (long i = 0; i < count; i++)
            {
                record.Properties.Add(ReadProperty(reader));
            }
            while (reader.BaseStream.Position < end)
            {
                FbxRecord child = ReadRecord(reader, wide);
                if (child == null) break;
                record.Children.Add(child);
            }
            reader.BaseStream.Position = end;
            return record;
        }

        static object ReadProperty(BinaryReader reader)
        {
            char type = (char)reader.ReadByte();
            switch (type)
            {
                case 'Y': return (long)reader.ReadInt16();
                case 'C': return (long)reader.ReadByte();
                case 'I': return (long)reader.ReadInt32();
                case 'F': return (double)reader.ReadSingle();
                case 'D': return reader.ReadDouble();
                case 'L': return reader.ReadInt64();
                case 'S': return Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadInt32()));
                case 'R': return reader.ReadBytes(reader.ReadInt32());
            }
            int length = reader.ReadInt32();
            int encoding = reader.ReadInt32();
            byte[] data = reader.ReadBytes(reader.ReadInt32());
            if (encoding == 1)
            {
                // zlib: a 2-byte header before the deflate data.
                MemoryStream output = new MemoryStream();
                using (DeflateStream inflate = new DeflateStream(new MemoryStream(data, 2, data.Length - 2), CompressionMode.Decompress))
                {
                    inflate.CopyTo(output);
                }
                data = output.ToArray();
            }
            BinaryReader array = new BinaryReader(new MemoryStream(data));
            double[] values = new double[length];
            for (int i = 0; i < length; i++)
            {
                switch (type)
                {
                    case 'f': values[i] = array.ReadSingle(); break;
                    case 'd': values[i] = array.ReadDouble(); break;
                    case 'l': values[i] = array.ReadInt64(); break;
                    case 'i': values[i] = array.ReadInt32(); break;
                    default: values[i] = array.ReadByte(); break;
                }
            }
            return values;
        }

        // ---- ASCII: "Name: value, value, ... { nested records }", ';' comments, "*count"
        // before an array's "{ a: ... }".
        class AsciiReader
        {
            readonly string text;
            int at;

            public AsciiReader(string text)
            {
                this.text = text;
            }

            public List<FbxRecord> Records()
            {
                List<FbxRecord> records = new List<FbxRecord>();
                string token;
                while ((token = Next()) != null && token != "}")
                {
                    if (!token.EndsWith(":") || token.StartsWith("\""))
                    {
                        continue;
                    }
                    FbxRecord record = new FbxRecord { Name = token.Substring(0, token.Length - 1) };
                    records.Add(record);
                    while ((token = Peek()) != null && !IsKey(token) && token != "}")
                    {
                        Next();
                        if (token == "{")
                        {
                            record.Children = Records();
                            break;
                        }
                        if (token == ",") continue;
                        long integer;
                        double number;
                        if (token.StartsWith("\""))
                            record.Properties.Add(token.Substring(1, token.Length - 2));
                        else if (long.TryParse(token, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out integer))
                            record.Properties.Add(integer);
                        else if (double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                            record.Properties.Add(number);
                        else
                            record.Properties.Add(token);
                    }
                }
                return records;
            }

            static bool IsKey(string token)
            {
                return token.EndsWith(":") && !token.StartsWith("\"");
            }

            string Peek()
            {
                int saved = at;
                string token = Next();
                at = saved;
                return token;
            }

            string Next()
            {
                while (at < text.Length)
                {
                    char c = text[at];
                    if (c == ';')
                    {
                        while (at < text.Length && text[at] != '\n') at++;
                    }
                    else if (char.IsWhiteSpace(c))
                    {
                        at++;
                    }
                    else
                    {
                        break;
                    }
                }
                if (at >= text.Length)
                {
                    return null;
                }
                int start = at;
                char first = text[at++];
                if (first == '"')
                {
                    while (at < text.Length && text[at] != '"') at++;
                    at++;
                }
                else if (first != '{' && first != '}' && first != ',')
                {
                    while (at < text.Length && !char.IsWhiteSpace(text[at]) && ",{};\"".IndexOf(text[at]) < 0 && text[at - 1] != ':') at++;
                }
                return text.Substring(start, Math.Min(at, text.Length) - start);
            }
        }
    }
}

internal unsafe partial class Module1
{
    // FbxNode::GetChildCount(recursive): the callers count the direct children only.
    internal static unsafe int ftu(fbxsdk_2015_1.FbxNode* node, [MarshalAs(UnmanagedType.U1)] bool recursive)
    {
        // The recursive flag is ignored here; in the SDK, passing true counts every descendant,
        // not only the direct children.
        return node->ChildCount;
    }

    // FbxNode::GetChild(index)
    internal static unsafe fbxsdk_2015_1.FbxNode* ftt(fbxsdk_2015_1.FbxNode* node, int index)
    {
        return index >= 0 && index < node->ChildCount ? node->Children[index] : null;
    }

    // Imports the node's animation curves into the motion: a node the layer animates gets one
    // enabled curve (72 bytes: +8 the node's name, +44/+56 its key vectors, left empty, +68
    // enabled) in the motion's curves (+116).
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cpp(Mix.Tool.Win32.Graphics.FBX* fbx, fbxsdk_2015_1.FbxTime.EMode timeMode, fbxsdk_2015_1.FbxNode* node, fbxsdk_2015_1.FbxAnimLayer* layer, Mix.Tool.Win32.Graphics.Motion* motion)
    {
        if (node == null)
        {
            return false;
        }
        for (int i = 0; layer != null && i < layer->NodeCount; i++)
        {
            if (layer->NodeIds[i] == node->Id)
            {
                byte* curve = NewBlock(72u, Mix.Tool.Win32.Object.TYPE.GRAPHICS_MOTION_CURVE);
                cdu((std.bb*)(curve + 8), node->Name);
                curve[68] = 1;
                PushPointer((int*)((byte*)motion + 116), curve);
                break;
            }
        }
        return true;
    }

    // FbxLayerElementArray destructor: the array holds no storage of its own here.
    internal static unsafe void fpr(fbxsdk_2015_1.FbxLayerElementArray* array)
    {
    }

    // FbxFree
    internal static void fqm(uint memory)
    {
        delete((int)memory);
    }

    // FbxImporter::Import: the scene of the file as its root node ("RootNode"), or null when the
    // file cannot be read as FBX.
    internal static unsafe fbxsdk_2015_1.FbxNode* FbxImportScene(string path)
    {
        List<fbxsdk_2015_1.FbxRecord> records;
        try
        {
            records = fbxsdk_2015_1.FbxRecord.Read(path);
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException || e is InvalidDataException)
        {
            return null;
        }
        fbxsdk_2015_1.FbxRecord objects = records.Find(r => r.Name == "Objects");
        fbxsdk_2015_1.FbxRecord connections = records.Find(r => r.Name == "Connections");
        if (objects == null)
        {
            return null;
        }
        Dictionary<long, fbxsdk_2015_1.FbxRecord> byId = new Dictionary<long, fbxsdk_2015_1.FbxRecord>();
        foreach (fbxsdk_2015_1.FbxRecord o in objects.Children)
        {
            if (o.Properties.Count > 0 && o.Properties[0] is long)
            {
                byId[(long)o.Properties[0]] = o;
            }
        }
        // Each object's connected children, in file order, and the model each curve node animates.
        Dictionary<long, List<long>> childrenOf = new Dictionary<long, List<long>>();
        Dictionary<long, long> animatedModel = new Dictionary<long, long>();
        foreach (fbxsdk_2015_1.FbxRecord c in connections != null ? connections.Children : new List<fbxsdk_2015_1.FbxRecord>())
        {
            if (c.Name == "C" && c.Properties.Count >= 3 && c.Properties[1] is long && c.Properties[2] is long)
            {
                long parent = (long)c.Properties[2];
                if (!childrenOf.ContainsKey(parent)) childrenOf[parent] = new List<long>();
                childrenOf[parent].Add((long)c.Properties[1]);
                fbxsdk_2015_1.FbxRecord child, owner;
                if (byId.TryGetValue((long)c.Properties[1], out child) && child.Name == "AnimationCurveNode" && byId.TryGetValue(parent, out owner) && owner.Name == "Model")
                {
                    animatedModel[(long)c.Properties[1]] = parent;
                }
            }
        }
        fbxsdk_2015_1.FbxNode* root = FbxMakeNode(0L, "RootNode", "Null", byId, childrenOf);
        List<fbxsdk_2015_1.FbxRecord> stacks = objects.Children.FindAll(o => o.Name == "AnimationStack");
        root->StackCount = stacks.Count;
        root->Stacks = (fbxsdk_2015_1.FbxAnimStack**)FbxAlloc(stacks.Count * 4);
        for (int i = 0; i < stacks.Count; i++)
        {
            root->Stacks[i] = FbxMakeStack(stacks[i], byId, childrenOf, animatedModel);
        }
        return root;
    }

    // A stack's name, its span (LocalStart/LocalStop, else ReferenceStart/ReferenceStop) and the
    // models its first layer animates.
    static unsafe fbxsdk_2015_1.FbxAnimStack* FbxMakeStack(fbxsdk_2015_1.FbxRecord record, Dictionary<long, fbxsdk_2015_1.FbxRecord> byId, Dictionary<long, List<long>> childrenOf, Dictionary<long, long> animatedModel)
    {
        fbxsdk_2015_1.FbxAnimStack* stack = (fbxsdk_2015_1.FbxAnimStack*)FbxAlloc(sizeof(fbxsdk_2015_1.FbxAnimStack));
        stack->Name = FbxString(FbxObjectName(record));
        Dictionary<string, long> times = new Dictionary<string, long>();
        fbxsdk_2015_1.FbxRecord properties = record.Child("Properties70");
        foreach (fbxsdk_2015_1.FbxRecord p in properties != null ? properties.Children : new List<fbxsdk_2015_1.FbxRecord>())
        {
            if (p.Properties.Count >= 5 && p.Properties[0] is string && (p.Properties[4] is long || p.Properties[4] is double))
            {
                times[(string)p.Properties[0]] = Convert.ToInt64(p.Properties[4]);
            }
        }
        long time;
        stack->Start = times.TryGetValue("LocalStart", out time) || times.TryGetValue("ReferenceStart", out time) ? time : 0L;
        stack->Stop = times.TryGetValue("LocalStop", out time) || times.TryGetValue("ReferenceStop", out time) ? time : 0L;
        List<long> links, curveNodes = null;
        List<long> models = new List<long>();
        if (childrenOf.TryGetValue((long)record.Properties[0], out links))
        {
            // Only one layer is taken, where the SDK gives a stack all of its layers. When no
            // AnimationLayer is linked, Find yields 0, the root's id, whose links are models
            // rather than curve nodes, so the stack animates nothing.
            long layer = links.Find(l => byId.ContainsKey(l) && byId[l].Name == "AnimationLayer");
            childrenOf.TryGetValue(layer, out curveNodes);
        }
        foreach (long curveNode in curveNodes ?? new List<long>())
        {
            long model;
            if (animatedModel.TryGetValue(curveNode, out model) && !models.Contains(model)) models.Add(model);
        }
        stack->Layer = (fbxsdk_2015_1.FbxAnimLayer*)FbxAlloc(sizeof(fbxsdk_2015_1.FbxAnimLayer));
        stack->Layer->NodeCount = models.Count;
        stack->Layer->NodeIds = (long*)FbxAlloc(models.Count * 8);
        for (int i = 0; i < models.Count; i++)
        {
            stack->Layer->NodeIds[i] = models[i];
        }
        return stack;
    }

    static unsafe fbxsdk_2015_1.FbxNode* FbxMakeNode(long id, string name, string kind, Dictionary<long, fbxsdk_2015_1.FbxRecord> byId, Dictionary<long, List<long>> childrenOf)
    {
        List<long> links;
        childrenOf.TryGetValue(id, out links);
        List<fbxsdk_2015_1.FbxRecord> models = new List<fbxsdk_2015_1.FbxRecord>();
        List<fbxsdk_2015_1.FbxRecord> materials = new List<fbxsdk_2015_1.FbxRecord>();
        fbxsdk_2015_1.FbxRecord geometry = null;
        foreach (long link in links ?? new List<long>())
        {
            fbxsdk_2015_1.FbxRecord o;
            if (byId.TryGetValue(link, out o))
            {
                if (o.Name == "Model") models.Add(o);
                else if (o.Name == "Material") materials.Add(o);
                else if (o.Name == "Geometry") geometry = o;
            }
        }
        fbxsdk_2015_1.FbxNode* node = (fbxsdk_2015_1.FbxNode*)FbxAlloc(sizeof(fbxsdk_2015_1.FbxNode));
        node->Id = id;
        node->Name = FbxString(name);
        node->Attribute = kind == "Mesh" ? 2 : (kind == "LimbNode" || kind == "Limb" || kind == "Root" ? 1 : 0);
        double[] xyz = node->Attribute == 1 ? FbxWeightedPoints(id, byId, childrenOf) : null;
        if (node->Attribute == 2 && geometry != null && geometry.Child("Vertices") != null)
        {
            xyz = geometry.Child("Vertices").Numbers();
        }
        if (xyz != null)
        {
            node->VertexCount = xyz.Length / 3;
            node->Vertices = (float*)FbxAlloc(xyz.Length * 4);
            for (int i = 0; i < node->VertexCount * 3; i++)
            {
                node->Vertices[i] = (float)xyz[i];
            }
        }
        node->MaterialCount = materials.Count;
        node->Materials = (fbxsdk_2015_1.FbxSurfaceMaterial**)FbxAlloc(materials.Count * 4);
        for (int i = 0; i < materials.Count; i++)
        {
            node->Materials[i] = FbxMakeMaterial(materials[i], byId, childrenOf);
        }
        node->ChildCount = models.Count;
        node->Children = (fbxsdk_2015_1.FbxNode**)FbxAlloc(models.Count * 4);
        for (int i = 0; i < models.Count; i++)
        {
            fbxsdk_2015_1.FbxRecord m = models[i];
            // The kind comes from the Model record's own type string, not from a connected node
            // attribute object as in the SDK.
            node->Children[i] = FbxMakeNode((long)m.Properties[0], FbxObjectName(m), m.Properties.Count > 2 ? m.Properties[2] as string : "", byId, childrenOf);
        }
        return node;
    }

    // The positions of the vertices that the bone's skin clusters weight: each "Cluster" deformer
    // linked to the bone, under a "Skin" deformer of a geometry, lists them (Indexes) with their
    // weights (Weights).
    static double[] FbxWeightedPoints(long bone, Dictionary<long, fbxsdk_2015_1.FbxRecord> byId, Dictionary<long, List<long>> childrenOf)
    {
        List<double> points = new List<double>();
        foreach (long cluster in FbxOwners(bone, childrenOf))
        {
            fbxsdk_2015_1.FbxRecord c, g;
            if (!byId.TryGetValue(cluster, out c) || c.Name != "Deformer" || c.Child("Indexes") == null) continue;
            double[] indexes = c.Child("Indexes").Numbers();
            double[] weights = c.Child("Weights").Numbers();
            foreach (long skin in FbxOwners(cluster, childrenOf))
            {
                foreach (long geometry in FbxOwners(skin, childrenOf))
                {
                    if (!byId.TryGetValue(geometry, out g) || g.Name != "Geometry" || g.Child("Vertices") == null) continue;
                    double[] xyz = g.Child("Vertices").Numbers();
                    for (int i = 0; i < indexes.Length; i++)
                    {
                        int v = (int)indexes[i] * 3;
                        if (weights[i] > 0) points.AddRange(new[] { xyz[v], xyz[v + 1], xyz[v + 2] });
                    }
                }
            }
        }
        return points.ToArray();
    }

    static IEnumerable<long> FbxOwners(long child, Dictionary<long, List<long>> childrenOf)
    {
        foreach (KeyValuePair<long, List<long>> links in childrenOf)
        {
            if (links.Value.Contains(child)) yield return links.Key;
        }
    }

    static unsafe fbxsdk_2015_1.FbxSurfaceMaterial* FbxMakeMaterial(fbxsdk_2015_1.FbxRecord record, Dictionary<long, fbxsdk_2015_1.FbxRecord> byId, Dictionary<long, List<long>> childrenOf)
    {
        fbxsdk_2015_1.FbxSurfaceMaterial* material = (fbxsdk_2015_1.FbxSurfaceMaterial*)FbxAlloc(sizeof(fbxsdk_2015_1.FbxSurfaceMaterial));
        material->Name = FbxString(FbxObjectName(record));
        // Only the diffuse colour is read, and alpha stays 1; unlike an SDK Lambert or Phong
        // material, no ambient, emissive, specular or transparency values are kept.
        material->R = material->G = material->B = material->A = 1f;
        fbxsdk_2015_1.FbxRecord properties = record.Child("Properties70");
        foreach (fbxsdk_2015_1.FbxRecord p in properties != null ? properties.Children : new List<fbxsdk_2015_1.FbxRecord>())
        {
            if (p.Properties.Count >= 7 && (p.Properties[0] as string == "DiffuseColor" || p.Properties[0] as string == "Diffuse"))
            {
                material->R = Convert.ToSingle(p.Properties[4]);
                material->G = Convert.ToSingle(p.Properties[5]);
                material->B = Convert.ToSingle(p.Properties[6]);
            }
        }
        string texture = "";
        List<long> links;
        if (childrenOf.TryGetValue((long)record.Properties[0], out links))
        {
            foreach (long link in links)
            {
                fbxsdk_2015_1.FbxRecord o;
                if (byId.TryGetValue(link, out o) && o.Name == "Texture")
                {
                    // When several textures are linked, the last one in link order wins, whereas
                    // the SDK keeps each texture on the material property it is connected to.
                    fbxsdk_2015_1.FbxRecord file = o.Child("RelativeFilename") ?? o.Child("FileName");
                    texture = file != null && file.Properties.Count > 0 ? file.Properties[0] as string ?? "" : "";
                }
            }
        }
        material->TextureFileName = FbxString(texture);
        return material;
    }

    // "Model::Body" in ASCII files, "Body\0\x01Model" in binary ones.
    static string FbxObjectName(fbxsdk_2015_1.FbxRecord record)
    {
        string name = record.Properties.Count > 1 ? record.Properties[1] as string ?? "" : "";
        int binary = name.IndexOf("\0\u0001", StringComparison.Ordinal);
        if (binary >= 0) return name.Substring(0, binary);
        int ascii = name.IndexOf("::", StringComparison.Ordinal);
        return ascii >= 0 ? name.Substring(ascii + 2) : name;
    }

    static unsafe void* FbxAlloc(int size)
    {
        byte* block = (byte*)@new((uint)Math.Max(size, 4));
        ZeroMemory(block, (uint)Math.Max(size, 4));
        return block;
    }

    static unsafe char* FbxString(string text)
    {
        char* chars = (char*)FbxAlloc((text.Length + 1) * 2);
        for (int i = 0; i < text.Length; i++)
        {
            chars[i] = text[i];
        }
        return chars;
    }

    // FbxScene::Destroy
    internal static unsafe void FbxDestroyScene(fbxsdk_2015_1.FbxNode* node)
    {
        for (int i = 0; i < node->ChildCount; i++)
        {
            FbxDestroyScene(node->Children[i]);
        }
        for (int i = 0; i < node->MaterialCount; i++)
        {
            delete(node->Materials[i]->Name);
            delete(node->Materials[i]->TextureFileName);
            delete(node->Materials[i]);
        }
        for (int i = 0; i < node->StackCount; i++)
        {
            delete(node->Stacks[i]->Layer->NodeIds);
            delete(node->Stacks[i]->Layer);
            delete(node->Stacks[i]->Name);
            delete(node->Stacks[i]);
        }
        delete(node->Stacks);
        delete(node->Materials);
        delete(node->Children);
        delete(node->Vertices);
        delete(node->Name);
        delete(node);
    }
}
