/*
 * Checks an expression evaluator against decimal and date variables and a file-based template
 * against inserted values and an if block, as report scripts and mail texts use them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MapleExpression;
using MinimalTemplate;
using Xunit;

public class ExpressionTemplateTests
{
    [Fact]
    public void ExpressionEvaluatesWithVariablesAsReportScriptDoes()
    {
        Variables variables = new Variables();
        variables.Add("数量", "", 3m);
        variables.Add("単価", "", 250m);
        Expression expression = new Expression(new List<Variables> { variables });
        Assert.Equal(750m, System.Convert.ToDecimal(expression.Parse("数量 * 単価")));
        // A number times a string literal is expected to raise ExpressionException rather than
        // yield a value.
        Assert.Throws<ExpressionException>(() => expression.Parse("数量 * \"円\""));
    }

    [Fact]
    public void ExpressionSubtractsAfterABracketAndComparesWeekdaysAndWordOperators()
    {
        Variables variables = new Variables();
        variables.Add("数量", "", 3m);
        variables.Add("日付", "", new DateTime(2024, 1, 7));  // 日曜日
        Expression expression = new Expression(new List<Variables> { variables });
        // With 数量 = 3 this is (3 + 7) - 3 = 7, so "-3" directly after the closing bracket must be
        // read as subtraction.
        Assert.Equal(7m, expression.Parse("(数量 + 7) -3"));
        // 2024-01-07 is a Sunday, and Week is expected to return 0 for it.
        Assert.Equal(true, expression.Parse("Week(日付) = 0"));
        Assert.Equal(false, expression.Parse("数量 lt 3"));
        Assert.Equal(true, expression.Parse("数量 eq 3"));
    }

    [Fact]
    public void TemplateRendersVariablesAsMailTextDoes()
    {
        string file = Path.GetTempFileName();
        // The expected output keeps neither the if nor the end_if line nor their line breaks; only
        // the text between them appears.
        File.WriteAllText(file, "<?insert value=\"取引先名\"?> 様\r\n<?if test=\"金額 > 0\"?>\r\n請求あり\r\n<?end_if?>\r\n", Encoding.UTF8);
        Template template = new Template();
        template.AddVariable("取引先名", "山田商店");
        template.AddVariable("金額", 1000);
        Assert.Equal("山田商店 様\r\n請求あり\r\n", template.Parse(file, Encoding.UTF8));
        File.WriteAllText(file, "<?if test=\"金額 > 0\"?>未完了\r\n", Encoding.UTF8);
        // An if with no end_if must fail; only the exception's type name is compared.
        Exception e = Assert.ThrowsAny<Exception>(() => template.Parse(file, Encoding.UTF8));
        Assert.Equal("TemplateException", e.GetType().Name);
        File.Delete(file);
    }
}
