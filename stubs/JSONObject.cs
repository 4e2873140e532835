// Stand-in for the JSONObject Unity plug-in.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

public class JSONObject
{
  JsonNode node;
  public JSONObject() => node = new JsonObject();
  public JSONObject(string json) => node = JsonNode.Parse(json);
  public List<string> keys => node.AsObject().Select(pair => pair.Key).ToList();
  public void AddField(string name, string value) => node[name] = value;
  public void AddField(string name, JSONObject value) => node[name] = value.node;
  public JSONObject GetField(string name) => node[name] is JsonNode value ? new() { node = value } : null;
  public override string ToString() => node.ToJsonString();
}
