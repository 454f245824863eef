<%@ Page Language="C#" AutoEventWireup="true" CodeFile="DiscrepancyRemote.aspx.cs" Inherits="Transactions_DiscrepancyRemote" %>
