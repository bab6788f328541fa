<?xml version="1.0" encoding="utf-8"?>
<!-- NUnit 3 result file (test-run) to the HTML report: the run's totals, then one row per test case.
     Messages keep their !b, b! and !br markers; HtmlReplace makes them tags. Each row ends its line,
     as mail lines are limited in length. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:template match="/test-run">
    <html>
      <head>
        <title>Test report</title>
      </head>
      <body>
        <h2>Test report</h2>
        <table border="1">
          <xsl:text>&#10;</xsl:text>
          <tr><th>Result</th><th>Total</th><th>Passed</th><th>Failed</th><th>Skipped</th><th>Start</th><th>Duration (s)</th></tr>
          <tr>
            <td><xsl:value-of select="@result"/></td>
            <td><xsl:value-of select="@total"/></td>
            <td><xsl:value-of select="@passed"/></td>
            <td><xsl:value-of select="@failed"/></td>
            <td><xsl:value-of select="@skipped"/></td>
            <td><xsl:value-of select="@start-time"/></td>
            <td><xsl:value-of select="@duration"/></td>
          </tr>
          <xsl:text>&#10;</xsl:text>
        </table>
        <br/>
        <table border="1">
          <tr><th>Test case</th><th>Result</th><th>Duration (s)</th><th>Message</th></tr>
          <xsl:for-each select="//test-case">
            <tr>
              <td><xsl:value-of select="@name"/></td>
              <td><xsl:value-of select="@result"/></td>
              <td><xsl:value-of select="@duration"/></td>
              <td><xsl:value-of select="failure/message"/></td>
            </tr>
            <xsl:text>&#10;</xsl:text>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
