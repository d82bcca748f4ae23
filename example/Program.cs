/*
 * Minimal web front end for the tool pages. GET renders a page's form from ToolManager.CreateHTML
 * plus a textarea for candidate numbers. POST copies every form field into a JObject, runs
 * ToolManager.RunFilter on the candidate lines, and returns the kept numbers one per line.
 */
using Lottery.TrendTool;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

// 示例站点：GET /{pageId} 显示工具页表单，POST /{pageId} 执行筛选并返回留下的号码
WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
builder.Services.AddHttpContextAccessor();
WebApplication app = builder.Build();

app.MapGet("/{pageId:int}", (int pageId) => Results.Content(
    "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>工具</title></head><body><form method=\"post\">"
    + new ToolManager().CreateHTML(pageId, false)
    + "<p>候选号码，每行一注</p><textarea name=\"numbers\" rows=\"12\" cols=\"30\"></textarea><p><button type=\"submit\">筛选</button></p></form></body></html>",
    "text/html; charset=utf-8"));

app.MapPost("/{pageId:int}", async (int pageId, HttpRequest request) =>
{
    IFormCollection form = await request.ReadFormAsync();
    JObject jObject = new JObject();
    foreach (KeyValuePair<string, Microsoft.Extensions.Primitives.StringValues> field in form)
        jObject[field.Key] = field.Value.ToString();
    List<string> numbers = form["numbers"].ToString().Split('\n').Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
    return Results.Text(string.Join("\n", new ToolManager().RunFilter(pageId, numbers, jObject)));
});

app.Run();
